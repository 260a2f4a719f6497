/*
 * Holds one tunnel cross-section: the tunnel name and station, fixed at construction, a surface
 * label and the list of point deltas. JXLReader fills these and merges sections that share a
 * station. It leaves the areas, overbreak values, azimuth, slope and center point at their
 * defaults.
 */
using System.Collections.Generic;

namespace SyteLin.DatabaseService.Job
{
	public class TunnelCrossSectionRecord
	{
		public class TunnelCenterPoint
		{
			public double X { get; set; }
			public double Y { get; set; }
			public double Z { get; set; }
			public TunnelCenterPoint(double x, double y, double z)
			{
				this.X = x;
				this.Y = y;
				this.Z = z;
			}
			/// <summary>
			/// Prints Y before X, each with three decimals, then Z.
			/// </summary>
			public override string ToString()
			{
				return string.Format("{0:F3}, {1:F3}, {2:F3}", this.Y, this.X, this.Z);
			}
		}
		public string TunnelName { get; private set; }
		public double Station { get; private set; }
		public string Surface { get; set; }
		public List<TunnelPointDeltaRecord> TunnelPointDeltaRecords { get; set; }
		public double OverbreakArea { get; set; }
		public double UnderbreakArea { get; set; }
		public double MaxOverbreak { get; set; }
		public double MinOverbreak { get; set; }
		public double StationAzimuth { get; set; }
		public double StationSlope { get; set; }
		public TunnelCenterPoint TnlCenterPoint { get; set; }
		public TunnelCrossSectionRecord(string name, double station)
		{
			this.TunnelName = name;
			this.Station = station;
			// Default surface label, replaced only when a TemplateSurface element comes after the
			// name and station.
			this.Surface = "숏크리트";
			this.TunnelPointDeltaRecords = new List<TunnelPointDeltaRecord>();
		}
	}
}
