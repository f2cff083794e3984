/*
 * Holds one county's seismic values as plain text. ChinaSeismicData.Shipped copies them from a
 * table row, so all counties listed in one row share the same intensity, acceleration and group.
 */
namespace obsaNex
{
	public class County
	{
		public string Intensity
		{
			get
			{
				return this.intensity;
			}
			set
			{
				this.intensity = value;
			}
		}

		public string Acceleration
		{
			get
			{
				return this.acceleration;
			}
			set
			{
				this.acceleration = value;
			}
		}

		public string Grouping
		{
			get
			{
				return this.grouping;
			}
			set
			{
				this.grouping = value;
			}
		}

		public string CountyName
		{
			get
			{
				return this.countyName;
			}
			set
			{
				this.countyName = value;
			}
		}

		private string intensity;

		private string acceleration;

		private string grouping;

		private string countyName;
	}
}
