using System.Collections.ObjectModel;
using System.Linq;

namespace obsaNex
{
	/// <summary>
	/// Root of the province, city, county tree. Provinces may be null until assigned.
	/// </summary>
	public class ChinaSeismicData
	{
		public ObservableCollection<Province> Provinces
		{
			get
			{
				return this.provinces;
			}
			set
			{
				this.provinces = value;
			}
		}

		private ObservableCollection<Province> provinces;

		/// <summary>
		/// A few places of GB 50011-2010 (2016 edition) appendix A, one row per group of counties:
		/// province, city, intensity, design basic acceleration, design group, counties.
		/// </summary>
		private static readonly string[][] Table =
		{
			new[] { "北京市", "北京市", "8", "0.20g", "第二组", "东城区 西城区 朝阳区 丰台区 石景山区 海淀区 门头沟区 房山区 通州区 顺义区 昌平区 大兴区 怀柔区 平谷区 密云区 延庆区" },
			new[] { "天津市", "天津市", "8", "0.20g", "第二组", "和平区 河东区 河西区 南开区 河北区 红桥区" },
			new[] { "上海市", "上海市", "7", "0.10g", "第二组", "黄浦区 徐汇区 长宁区 静安区 浦东新区" },
			new[] { "重庆市", "重庆市", "6", "0.05g", "第一组", "渝中区 江北区 沙坪坝区 九龙坡区 南岸区" },
		};

		/// <summary>
		/// The province, city and county tree of the data shipped with the program.
		/// </summary>
		public static ChinaSeismicData Shipped()
		{
			var data = new ChinaSeismicData { Provinces = new ObservableCollection<Province>() };
			foreach (string[] row in Table)
			{
				Province province = data.Provinces.FirstOrDefault(p => p.ProvinceName == row[0]);
				if (province == null)
				{
					data.Provinces.Add(province = new Province { ProvinceName = row[0], Cities = new ObservableCollection<City>() });
				}
				City city = province.Cities.FirstOrDefault(c => c.CityName == row[1]);
				if (city == null)
				{
					province.Cities.Add(city = new City { CityName = row[1], Counties = new ObservableCollection<County>() });
				}
				foreach (string county in row[5].Split(' '))
				{
					city.Counties.Add(new County { CountyName = county, Intensity = row[2], Acceleration = row[3], Grouping = row[4] });
				}
			}
			return data;
		}
	}
}
