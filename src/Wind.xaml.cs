using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace obsaNex
{
    /// <summary>
    /// Wind.xaml 的交互逻辑
    /// </summary>
    public partial class Wind : UserControl
    {
        public static MWind M => MainWindow.Model.MWind;
        public Wind()
        {
            InitializeComponent();
            fLib.Selections = CitiesListBox.SelectedItems;
            Compute.CombinationList = CombinationList;
        }
        private void GridForPaths_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var operation = GridForPaths;
            if (operation == null)
            {
                Console.WriteLine("GridChildren 集合为空。");
                return;
            }
            else if (operation.Children.Count > 1)
            {
                var s = (operation.Children[1] as RadioButton);
                s.IsChecked = false;
            }
        }
        private void City_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox tb = sender as TextBox;

            // 调用全总迭代访问器，查找且仅返回第一个命中（由于 city 字段不会出现在其他省，匹配项必然唯一）
            var firstMatch = ChinaWindData.CitiesEnumerator(Wind.M.ChinaWindData)
                .FirstOrDefault(item => item.CityName == tb.Text);

            // firstMatch 为 ValueTuple，未找到时 CityName 为 null
            if (firstMatch.CityName != null)
            {
                Wind.M.Int_Province = firstMatch.ProvinceIndex;
                Wind.M.Int_City = firstMatch.CityIndex;

                // The list index is set to the city index inside its province. This assumes the
                // list box shows that province's cities in data order.
                CitiesListBox.SelectedIndex = Wind.M.Int_City;
            }
        }
        private void Cities_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (fLib.Selections.Count == 0 | Wind.M.ChinaWindData == null) return;
            if (CitiesListBox.SelectedIndex >= 0)
            {
                // The list shows the chosen province's cities; the chosen one's Record is read.
                var city = CitiesListBox.SelectedItem as CityWind;
                if (city != null)
                {
                    // The indexes used below must all exist, up to 16.
                    var text = city.Record;
                    var fields = Compute.RecallMessage(text);
                    Wind.M.ProvinceName = fields[1];
                    Wind.M.CityName = fields[2];
                    Wind.M.Partition = fields[10];
                    Wind.M.W10 = fields[11];
                    Wind.M.W50 = fields[12];
                    Wind.M.W100 = fields[13];
                    Wind.M.S10 = fields[14];
                    Wind.M.S50 = fields[15];
                    Wind.M.S100 = fields[16];
                    Wind.M.Tmin = fields[4];
                    Wind.M.Tmax = fields[5];
                    // R = (Height/10)/3, clamped to [1, 1.5]. Example: Height 60 gives 2, which is
                    // capped at 1.5. Any height of 30 or below gives 1. A height that is not a number
                    // leaves R, WR and SR as they are.
                    if (!double.TryParse(Wind.M.Height, out double height)) return;
                    Wind.M.R = Math.Round(Math.Min(Math.Max((height / 10) / 3.0, 1.0), 1.5), 4);
                    Wind.M.PressureHeightFactor();
                }
            }
        }
    }
}
