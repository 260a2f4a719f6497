namespace SyteLin.Functions
{
	using System;

	using BelteVan.Constants;

	/// <summary>
	/// 각도 변환과 측점명 만들기.
	/// </summary>
	public static class GeoUtils
	{
		/// <summary>
		/// 라디안을 도로 바꿉니다.
		/// </summary>
		public static double RadianToDegree(double radian)
		{
			return GeoRoad.RoadMath.ToDegree(radian);
		}

		/// <summary>
		/// 방위각(라디안)을 0~360도의 "도-분-초" 문자열로 바꿉니다. 예: 0.5281 rad → "30-15-36.00".
		/// </summary>
		public static string RadianToDMS(double radian)
		{
			double deg = RadianToDegree(radian) % 360.0;
			if (deg < 0) deg += 360.0;
			int d = (int)deg;
			int m = (int)((deg - d) * 60.0);
			double s = Math.Round(((deg - d) * 60.0 - m) * 60.0, 2);
			if (s >= 60.0) { s -= 60.0; m++; }
			if (m >= 60) { m -= 60; d++; }
			return string.Format("{0}-{1:00}-{2:00.00}", d % 360, m, s);
		}

		/// <summary>
		/// 측점명: 거리 방식은 "km+m" (1245 → "1+245.000"), 체인 방식은 측점 간격을
		/// 체인 길이로 "No.체인+m" (간격 20, 245 → "No.12+5.000").
		/// </summary>
		public static string GetStationName(double station, GlobalObject.StationNameStyle style)
		{
			double chain = style == GlobalObject.StationNameStyle.ByChain && GlobalObject.StationInterval > 0 ? GlobalObject.StationInterval : 1000.0;
			int count = (int)Math.Floor(station / chain + 1e-9);
			double rest = Math.Max(station - count * chain, 0.0);
			if (style == GlobalObject.StationNameStyle.ByChain)
			{
				return string.Format("No.{0}+{1:0.000}", count, rest);
			}
			return string.Format("{0}+{1:000.000}", count, rest);
		}
	}
}
