using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.AutoCAD.Geometry;

namespace obsaNex
{
	/// <summary>
	/// Seismic section of the model: the data tree plus the current province and city names and
	/// their city and county lists.
	/// </summary>
	public class MSeismic : INotifyPropertyChanged
	{
		public ChinaSeismicData ChinaSeismicData
		{
			get
			{
				return this.chinaSeismicData;
			}
			set
			{
				this.chinaSeismicData = value;
			}
		}

		public string ProvinceName
		{
			get
			{
				return this.provinceName;
			}
			set
			{
				this.provinceName = value;
				this.Cities = this.chinaSeismicData?.Provinces?.FirstOrDefault(p => p.ProvinceName == value)?.Cities;
			}
		}

		/// <summary>
		/// The cities of the province named ProvinceName; not saved, as it follows that name.
		/// </summary>
		[XmlIgnore]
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

		public string CityName
		{
			get
			{
				return this.cityName;
			}
			set
			{
				this.cityName = value;
				this.Counties = this.cities?.FirstOrDefault(c => c.CityName == value)?.Counties;
			}
		}

		/// <summary>
		/// The counties of the city named CityName; not saved, as it follows that name.
		/// </summary>
		[XmlIgnore]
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

		public string SupNotes
		{
			get
			{
				return this.supNotes;
			}
			set
			{
				this.supNotes = value;
			}
		}

		/// <summary>
		/// The chosen page of the seismic panel; null means the default page 10.
		/// </summary>
		public int? Checked { get; set; }

		/// <summary>
		/// Name of the block placed at PgBasePoint when a county is chosen.
		/// </summary>
		public string PgEBlockName { get; set; }

		[XmlIgnore]
		public Point3d PgBasePoint { get; set; }

		/// <summary>
		/// The seismic section of the model that the main window shows.
		/// </summary>
		public static MSeismic GetInstance()
		{
			return MainWindow.Model.MSeismic;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, eventArgs);
			}
		}

		/// <summary>
		/// The shipped data, until the settings bring their own.
		/// </summary>
		private ChinaSeismicData chinaSeismicData = ChinaSeismicData.Shipped();

		private string provinceName;

		private ObservableCollection<City> cities;

		private string cityName;

		private ObservableCollection<County> counties;

		private string supNotes;
	}
}
