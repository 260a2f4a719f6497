namespace BelteVan.Constants
{
	using System.Collections.Generic;

	using BelteVan.Controllers;
	using SyteLin.DatabaseService.RXL;

	/// <summary>
	/// 프로젝트와 도로 마법사가 함께 쓰는 전역 객체.
	/// </summary>
	public static class GlobalObject
	{
		/// <summary>
		/// 측점명 표시 방식: 거리(km+m) 또는 체인(No.+m).
		/// </summary>
		public enum StationNameStyle
		{
			ByDistance,
			ByChain
		}

		public static StationNameStyle StnNameStyle { get; set; }

		/// <summary>
		/// 시작 측점 (INI: ChainNumbering/ChainStartDist).
		/// </summary>
		public static double StartStation { get; set; }

		/// <summary>
		/// 측점 간격이자 체인 길이 (INI: ChainNumbering/ChainInterval).
		/// </summary>
		public static int StationInterval { get; set; }

		public static int StationCalculationMethod { get; set; }

		public static int ToleranceBoxDistance { get; set; }

		public static int RoadWidth { get; set; }

		/// <summary>
		/// 프로젝트 폴더의 default.code 경로.
		/// </summary>
		public static string ProjCodeFilePath { get; set; }

		public static Dictionary<string, CodeInfo> CodeInfoDict { get; private set; }

		/// <summary>
		/// 평면/종단 선형 자료 (RXL 객체).
		/// </summary>
		public static RXL TunnelData { get; set; }

		/// <summary>
		/// 마법사를 닫을 때 돌려받는 교점 목록.
		/// </summary>
		public static List<GeoRoad.IntersectionPoint> IPList { get; set; }

		/// <summary>
		/// 마법사를 닫을 때 돌려받는 평면선형 측점 목록.
		/// </summary>
		public static List<GeoRoad.StationInfo> HrzAlignmentStations { get; set; }

		/// <summary>
		/// 계산된 측점 정보 목록.
		/// </summary>
		public static List<StationInfo> StationInfoList { get; set; }

		static GlobalObject()
		{
			StationInterval = 20;
			Initialize();
		}

		/// <summary>
		/// 선형 자료와 코드 목록을 새로 만듭니다. 측점 설정(시작 측점, 간격)은 그대로 둡니다.
		/// </summary>
		public static void Initialize()
		{
			CodeInfoDict = new Dictionary<string, CodeInfo>();
			TunnelData = new RXL();
			IPList = new List<GeoRoad.IntersectionPoint>();
			HrzAlignmentStations = new List<GeoRoad.StationInfo>();
			StationInfoList = new List<StationInfo>();
		}
	}
}
