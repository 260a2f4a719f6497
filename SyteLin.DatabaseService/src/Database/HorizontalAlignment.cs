/*
 * Builds a horizontal alignment as an ordered list of road elements from a start station, keeping
 * a running total of their lengths so that after each AddElement call EndStation equals
 * StartStation plus the summed lengths.
 */
using System.Collections.Generic;

namespace SyteLin.DatabaseService.Database
{
	public class HorizontalAlignment
	{
		public SpiralDefnType SpiralType { get; set; }
		public double StartStation { get; set; }
		public double EndStation { get; set; }
		public StartPoint StartPnt { get; set; }

		private List<RoadEntity> elements;

		private double stationDist;

		public HorizontalAlignment()
		{
			SpiralType = SpiralDefnType.Clothoid;
			StartStation = 0.0;
			StartPnt = new StartPoint();
			elements = new List<RoadEntity>();
			stationDist = 0.0;
		}

		public HorizontalAlignment(SpiralDefnType spiralType, double startStation, StartPoint startPoint)
		{
			SpiralType = spiralType;
			StartStation = startStation;
			StartPnt = startPoint;
			elements = new List<RoadEntity>();
			stationDist = 0.0;
		}

		/// <summary>
		/// Adds the length and updates EndStation but, unlike the one-argument overload, leaves
		/// ent.EndStation as it was.
		/// </summary>
		public void AddElement(RoadEntity ent, string ff)
		{
			stationDist += ent.Length;
			elements.Add(ent);
			EndStation = StartStation + stationDist;
		}

		public void AddElement(RoadEntity ent)
		{
			stationDist += ent.Length;
			// Stamps the element's own end station before storing it; e.g. StartStation 100 with
			// elements of 50 and 30 gives 150, then 180.
			ent.EndStation = StartStation + stationDist;
			elements.Add(ent);
			EndStation = StartStation + stationDist;
		}

		/// <summary>
		/// Returns the backing list itself, not a copy; adding to it directly skips the length
		/// total, so EndStation would not follow.
		/// </summary>
		public List<RoadEntity> GetElements()
		{
			return elements;
		}

		public class StartPoint
		{
			public string KeyinMethod { get; set; }
			public double StartStation { get; set; }
			public Coordinate StartCoordinate { get; set; }

			public StartPoint()
			{
				KeyinMethod = "UserDefinedCoordinates";
				StartStation = 0.0;
				StartCoordinate = new Coordinate();
			}

			public StartPoint(double startStn, Coordinate coord)
			{
				KeyinMethod = "UserDefinedCoordinates";
				StartStation = startStn;
				StartCoordinate = coord;
			}
		}
	}
}
