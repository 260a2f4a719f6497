/*
 * Road elements carrying stations, coordinates, length and azimuths; each azimuth can be set in
 * degrees or radians and the other unit is kept in step. Straight is a line element whose end
 * azimuth equals its start azimuth.
 */
using System;

namespace SyteLin.DatabaseService.Database
{
	public class RoadEntity
	{
		private double _startAzimuth_Deg;
		private double _startAzimuth_Rad;
		private double _endAzimuth_Deg;
        private double _endAzimuth_Rad;

        public string KeyinMethod { get; set; }
        public double StartStation { get; set; }

		/// <summary>
		/// e.g. setting 90 degrees stores π/2 radians; the radian setter does the reverse.
		/// </summary>
		public double StartAzimuth_Deg { get { return _startAzimuth_Deg; } set { _startAzimuth_Deg = value; _startAzimuth_Rad = value / 180 * Math.PI; } }
		public double StartAzimuth_Rad { get { return _startAzimuth_Rad; } set { _startAzimuth_Rad = value; _startAzimuth_Deg = value / Math.PI * 180; } }

		public Coordinate StartCoordinate { get; set; }
		public double Length { get; set; }
		public double EndStation { get; set; }

		public double EndAzimuth_Deg { get { return _endAzimuth_Deg; } set { _endAzimuth_Deg = value; _endAzimuth_Rad = value / 180 * Math.PI; } }
		public double EndAzimuth_Rad { get { return _endAzimuth_Rad; } set { _endAzimuth_Rad = value; _endAzimuth_Deg = value / Math.PI * 180; } }

		public Coordinate EndCoordinate { get; set; }
	}

	public class Straight : RoadEntity
	{
		public Straight()
		{
			KeyinMethod = "AzimuthAndLength";
			Length = 0.0;
		}

		/// <summary>
		/// Coordinates and stations are left for the caller to set.
		/// </summary>
		public Straight(double azimuth_Rad, double length)
		{
			KeyinMethod = "AzimuthAndLength";
			this.StartAzimuth_Rad = azimuth_Rad;
			this.Length = length;
			this.EndAzimuth_Rad = azimuth_Rad;
		}
	}
}
