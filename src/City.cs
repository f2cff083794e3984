/*
 * One city of the seismic province, city and county tree; MSeismic.CityName finds it by exact name
 * to show its Counties.
 */
using System.Collections.ObjectModel;

namespace obsaNex
{
	public class City
	{
		public string CityName
		{
			get
			{
				return this.cityName;
			}
			set
			{
				this.cityName = value;
			}
		}

		public ObservableCollection<County> Counties
		{
			get
			{
				return this.counties;
			}
			set
			{
				this.counties = value;
			}
		}

		private string cityName;

		private ObservableCollection<County> counties;
	}
}
