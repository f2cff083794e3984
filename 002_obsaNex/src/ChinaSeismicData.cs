using System.Collections.ObjectModel;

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
	}
}
