using PropertyChanged;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace obsaNex
{
    /// <summary>
    /// 风荷载中所需参数数据表
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class MWind
    {
        /// <summary>
        /// A new section starts from the first city of the table; saved settings then overwrite it.
        /// </summary>
        public MWind()
        {
            Operating();
        }
        #region 界面
        [XmlIgnore]
        public ChinaWindData ChinaWindData { get; set; }
        public int Int_Province { get; set; }
        public int Int_City { get; set; }
        public string ProvinceName { get; set; }

        public string CityName { get; set; }
        public string Height { get; set; }
        public string W10
        {
            get; set;
        }
        public string W50
        {
            get; set;
        }
        public string W100
        {
            get; set;
        }
        public string S10
        {
            get; set;
        }
        public string S50
        {
            get; set;
        }
        public string S100 { get; set; }

        public string Tmin { get; set; }

        public string Tmax { get; set; }

        public string Partition { get; set; }

        public double R { get; set; }

        public string WR { get; set; }

        public string SR { get; set; }
        #endregion
        #region 风压高度变化系数
        public void PressureHeightFactor()
        {
            // 安全访问：避免直接 ListBox[1]
            if (Compute.CombinationList == null || Compute.CombinationList.Items.Count <= 1)
            {
                // Every failure path writes the same prompt into both outputs, so the UI never
                // keeps showing stale numbers.
                WR = SR = "请先设置组合表";
                return;
            }
            var lbItem = Compute.CombinationList.Items[1] as ListBoxItem;
            if (lbItem == null)
            {
                WR = SR = "请先设置组合表";
                return;
            }

            // 读取 RecallMessage，确保解析安全
            var raw = Compute.RecallMessage(lbItem.Tag?.ToString());
            // At least five entries are needed, because indexes 1 to 4 are read below.
            if (raw == null || raw.Count < 5)
            {
                WR = SR = "请先设置组合表";
                return;
            }

            string terrainCategory;
            double min, max, heightRatio;

            try
            {
                // A null entry falls back to category D, and the value is upper-cased before it is
                // passed on to MultiMinMaxZ.
                terrainCategory = (raw[1] ?? "D").ToUpper(); // 默认 D
                string alpha = raw[2] ?? "1.0";
                // When an entry is null, the defaults 55 and 140 are used. The text is parsed with
                // the invariant culture, so a decimal comma throws and ends up in the catch below.
                min = double.Parse(raw[3] ?? "55", CultureInfo.InvariantCulture);
                max = double.Parse(raw[4] ?? "140", CultureInfo.InvariantCulture);
                double constantHeight = Compute.MultiMinMaxZ(min, max, terrainCategory);
                // Height over constantHeight is clamped to [1, 2.9999] and rounded to 4 places.
                // Example: Height 5 with constantHeight 10 gives 0.5, which is raised to 1.0.
                heightRatio = Math.Round(Math.Min(Math.Max(double.Parse(Height) / constantHeight, 1.0000), 2.9999), 4);
                // WR = (Height/10)^(2*alpha) * heightRatio. Example: Height 20, alpha 0.15 and
                // heightRatio 1 give 2^0.3, about 1.2311. SR uses the same formula.
                WR = Math.Round((1 * 1 * Math.Pow(double.Parse(Height) / 10, 2 * double.Parse(alpha)) * heightRatio), 4).ToString();
                SR = Math.Round((1 * Math.Pow(double.Parse(Height) / 10, 2 * double.Parse(alpha)) * heightRatio), 4).ToString();
            }
            catch (Exception ex)
            {
                // 记录日志并把输出清空或置为错误信息
                MessageBox.Show("风压计算异常: " + ex.Message);
                WR = SR = "请先设置组合表";
                return;
            }
        }
        #endregion
        /// <summary>
        /// This fills the fields from the first row of a freshly built data table and resets Height
        /// to "5". Any earlier city selection is discarded.
        /// </summary>
        public void Operating()
        {
            this.ChinaWindData = new ChinaWindData();
            // Data[0][0] is the first city of the first province. Column order in its row is W10,
            // W50, W100, Tmin, Tmax, S10, S50, S100, Partition, starting at index 1.
            this.W10 = this.ChinaWindData.Data[0][0][1];
            this.W50 = this.ChinaWindData.Data[0][0][2];
            this.W100 = this.ChinaWindData.Data[0][0][3];
            this.Tmin = this.ChinaWindData.Data[0][0][4];
            this.Tmax = this.ChinaWindData.Data[0][0][5];
            this.S10 = this.ChinaWindData.Data[0][0][6];
            this.S50 = this.ChinaWindData.Data[0][0][7];
            this.S100 = this.ChinaWindData.Data[0][0][8];
            this.Partition = this.ChinaWindData.Data[0][0][9];
            this.Height = "5";
        }
    }
}
