namespace BelteVan.Controllers
{
	using SyteLin.DatabaseService.Database;

	/// <summary>
	/// 계산된 측점 하나의 정보 (좌표, 계획고, 방위각, 종단경사, 측점명, 누가거리, 코드).
	/// </summary>
	public class StationInfo
	{
		public Coordinate Position { get; set; }

		public double PlanHeight { get; set; }

		/// <summary>
		/// 접선 방위각(Radians).
		/// </summary>
		public double Azimuth { get; set; }

		/// <summary>
		/// 종단 경사 (비율, 2.5% = 0.025).
		/// </summary>
		public double Slope { get; set; }

		public string StationName { get; set; }

		public double StationDistance { get; set; }

		public string Code { get; set; }
	}
}
