/*
 * Holds one observed point's delta, offsets and station difference within a cross-section, keyed
 * by its observation ID. Position is the PointRecord whose Id matches that ID, and stays null when
 * none does.
 */
namespace SyteLin.DatabaseService.Job
{
	public class TunnelPointDeltaRecord
	{
		public PointRecord Position { get; set; }
		public string ObservationID { get; private set; }
		public double Delta { get; set; }
		public double HorizontalOffset { get; set; }
		public double VerticalOffset { get; set; }
		public double DeltaStation { get; set; }
		public TunnelPointDeltaRecord(string id)
		{
			this.ObservationID = id;
		}
	}
}
