/*
 * Root view model that the main window binds to and that LoadSetup reads from the settings file
 * with XmlSerializer. The constructor gives each panel section its start values. Properties marked
 * [XmlIgnore], such as progress bar state and DPI, last only for the session, while the tab
 * choices and the section properties are saved.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using PropertyChanged;

namespace obsaNex
{
	[AddINotifyPropertyChangedInterface]
	public partial class MainModel : INotifyPropertyChanged
	{
		[XmlIgnore]
		public bool IsVerification
		{
			get
			{
				return this.isVerification;
			}
			set
			{
				this.isVerification = value;
			}
		}

		[XmlIgnore]
		public bool HasNewVersion
		{
			get
			{
				return this.hasNewVersion;
			}
			set
			{
				this.hasNewVersion = value;
				// Only a change to true is announced here; setting false just stores it.
				if (value)
				{
					this.RaisePropertyChanged(new PropertyChangedEventArgs("HasNewVersion"));
				}
			}
		}

		[XmlIgnore]
		public int PBValue
		{
			get
			{
				return this.pbValue;
			}
			set
			{
				// Clamps to 0 to 100: 130 stores 100, -5 stores 0, and 42 stores 42.
				if (value > 100)
				{
					this.pbValue = 100;
				}
				else
				{
					if (value < 0)
					{
						this.pbValue = 0;
					}
					else
					{
						this.pbValue = value;
					}
				}
			}
		}

		[XmlIgnore]
		public bool IsPBVisible
		{
			get
			{
				return this.isPBVisible;
			}
			set
			{
				this.isPBVisible = value;
				this.RaisePropertyChanged(new PropertyChangedEventArgs("IsPBVisible"));
			}
		}

		[XmlIgnore]
		public double DPIX
		{
			get
			{
				return this.dpiX;
			}
			set
			{
				this.dpiX = value;
			}
		}

		[XmlIgnore]
		public double DPIY
		{
			get
			{
				return this.dpiY;
			}
			set
			{
				this.dpiY = value;
			}
		}

		public int TabItemSelect
		{
			get
			{
				return this.tabItemSelect;
			}
			set
			{
				this.tabItemSelect = value;
			}
		}

		public int TabItemSubSelect
		{
			get
			{
				return this.tabItemSubSelect;
			}
			set
			{
				// Setting the same value again does nothing. A real sub-tab change stores it and
				// shows the progress bar through IsPBVisible, which notifies bindings.
				if (this.tabItemSubSelect != value)
				{
					this.tabItemSubSelect = value;
					this.IsPBVisible = true;
				}
			}
		}

		/// <summary>
		/// XmlSerializer also runs this constructor before it fills the saved properties, so these
		/// start values remain only where the settings file lacks them.
		/// </summary>
		public MainModel()
		{
			this.MSeismic = new MSeismic();
			this.MWind = new MWind();
			this.MSeismicCoefficient = new MSeismicCoefficient();
			this.MTerrainFactor = new MTerrainFactor();
			this.MEmbeddedParts = new MEmbeddedParts { ML1 = 50, ML2 = 100, ML3 = 50, ML4 = 100, MSA = 200 };
			this.MMechanicalAnchor = new MMechanicalAnchor { MA = 50 };
			this.MPrestress = new MPrestress { PL1 = 50, PL2 = 50, PL3 = 50 };
			this.MPileQuk = new MPileQuk();
		}

		/// <summary>
		/// The handler is copied first, so a subscriber leaving between the null test and the call
		/// cannot cause a NullReferenceException.
		/// </summary>
		protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, eventArgs);
			}
		}

		/// <summary>
		/// Starts true, so every new or loaded model reports a new version until something sets it
		/// false.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool hasNewVersion = true;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isVerification = true;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int pbValue = 0;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isPBVisible = false;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double dpiX = 0.0;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double dpiY = 0.0;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int tabItemSelect = 0;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int tabItemSubSelect = 0;

		/// <summary>
		/// Public properties, so the views bind to them; XmlSerializer persists them with the
		/// settings, unlike the [XmlIgnore] properties.
		/// </summary>
		public MSeismic MSeismic { get; set; }

		public MWind MWind { get; set; }

		public MSeismicCoefficient MSeismicCoefficient { get; set; }

		public MTerrainFactor MTerrainFactor { get; set; }
	}
}
