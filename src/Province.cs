/*
 * One province of the seismic tree; MSeismic.ProvinceName finds it by exact name and exposes its
 * Cities for the city choice.
 */
using System.Collections.ObjectModel;

namespace obsaNex
{
	public class Province
	{
		public string ProvinceName
		{
			get
			{
				return this.provinceName;
			}
			set
			{
				this.provinceName = value;
			}
		}

		public ObservableCollection<City> Cities
		{
			get
			{
				return this.cities;
			}
			set
			{
				this.cities = value;
			}
		}

		private string provinceName;

		private ObservableCollection<City> cities;
	}
}
