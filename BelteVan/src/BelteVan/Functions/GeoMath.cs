using System;
using System.Collections.Generic;

using BelteVan.Constants;
using GeoRoad;
using SyteLin.DatabaseService.Database;

namespace SyteLin.Functions
{
	/// <summary>
	/// 도로 선형 계산.
	/// </summary>
	public static class GeoMath
	{
		/// <summary>
		/// "도-분-초" 또는 도 단위 문자열을 라디안으로 바꿉니다. 예: "30-15-36" → 0.52814.
		/// </summary>
		public static double GetAzimuthFromStrDegree(string strDegree)
		{
			string[] s = strDegree.Trim().Split('-');
			if (s.Length == 3)
			{
				return (Convert.ToDouble(s[0]) + Convert.ToDouble(s[1]) / 60.0 + Convert.ToDouble(s[2]) / 3600.0) / 180.0 * Math.PI;
			}
			return Convert.ToDouble(strDegree) / 180.0 * Math.PI;
		}

		/// <summary>
		/// 평면선형(교점 또는 변곡점), 종단선형(종단곡선 또는 변곡점목록), 편경사를 차례로 계산합니다.
		/// </summary>
		/// <param name="hTab">0: 교점, 1: 변곡점</param>
		/// <param name="spiralType">0: 도로 클로소이드, 1: 철도 3차포물선, 2: 지하철(동심원)</param>
		/// <param name="vTab">0: 종단곡선(VIP), 1: 변곡점목록(VAR)</param>
		/// <param name="stations">평면·종단·편경사가 더해진 측점 목록</param>
		/// <param name="intersections">선형 요소 목록 (교점 테이블용)</param>
		/// <param name="stationInfoList">측점 정보 목록</param>
		public static void ComputeRoad(List<IntersectionPoint> ipList, double startStn, double interval,
			int hTab, int spiralType, int trainType, int ipOption, int cantOption,
			List<IntersectionPoint> newIPList, HorizontalAlignment infPntData,
			int vTab, List<VerticalIP> vipList, List<VerticalVarPos> varPosList,
			List<SuperElevationData> superElevationList, bool superElevationAdded,
			out List<GeoRoad.StationInfo> stations, out List<Intersection> intersections,
			out List<BelteVan.Controllers.StationInfo> stationInfoList)
		{
			GeoRoad.GeoRoad road = new GeoRoad.GeoRoad();
			stations = new List<GeoRoad.StationInfo>();
			intersections = new List<Intersection>();

			//완화곡선 선택 여부에 따라 계산
			if (hTab == 0)
			{
				if (spiralType == 0)
				{
					stations = road.ComputeHorizontalAlignment(ipList, startStn, interval, GeoRoad.GeoRoad.SpiralDefnType.Clothoid);
					intersections = new Clothoid().ComputeStations_sj(newIPList, startStn, interval);
				}
				//완화곡선: 3차포물선 - 열차 구분에 따라 0.16 또는 0.18
				else if (spiralType == 1)
				{
					double mvr = trainType == 0 ? 0.16 : 0.18;
					CubicalParabola cubic = new CubicalParabola();
					stations = road.ComputeHorizontalAlignment(ipList, startStn, interval, GeoRoad.GeoRoad.SpiralDefnType.CubicParabola, cantOption);
					if (ipOption == 0)
					{
						intersections = cubic.ComputeStations_sj(newIPList, startStn, interval, mvr);
					}
				}
				//완화곡선: 동심원 - 시점은 둘째 교점의 측점에서 첫 두 교점 사이 거리를 뺀 값
				else if (spiralType == 2)
				{
					if (ipList.Count >= 2)
					{
						startStn = ipList[1].STA - Math.Sqrt(Math.Pow(ipList[1].Position.E - ipList[0].Position.E, 2) + Math.Pow(ipList[1].Position.N - ipList[0].Position.N, 2));
					}
					GlobalObject.StartStation = startStn;
					stations = road.ComputeHorizontalAlignment(ipList, startStn, interval, GeoRoad.GeoRoad.SpiralDefnType.Clothoid);
					intersections = new Clothoid().ComputeStations_Concentric(newIPList, startStn, interval);
				}
			}
			else if (hTab == 1)
			{
				if (spiralType == 0)
				{
					stations = road.ComputeHorizontalAlignment(infPntData, startStn, interval);
				}
				// 변곡점 입력의 3차포물선은 계산하지 않습니다.
				else if (spiralType == 1)
				{
					throw new NotSupportedException();
				}
			}

			//종단선형 계산
			VerticalCurve vc = new VerticalCurve();
			if (vTab == 0)
			{
				if (vipList.Count >= 2)
				{
					vc.AddVerticalInfo(ref stations, vipList, 0);
				}
			}
			else if (vTab == 1)
			{
				vc.AddVerticalInfo(ref stations, varPosList);
			}

			//편경사 계산
			if (superElevationList.Count >= 2)
			{
				new SuperElevation().AddSuperElevation(ref stations, superElevationList);
			}

			stationInfoList = new List<BelteVan.Controllers.StationInfo>();
			foreach (GeoRoad.StationInfo s in stations)
			{
				BelteVan.Controllers.StationInfo si = new BelteVan.Controllers.StationInfo();
				si.Position = new Coordinate(s.Position.N, s.Position.E, s.Position.Z);
				si.PlanHeight = s.Position.Z;
				si.Azimuth = s.Azimuth;
				// 종단 경사는 %로 계산되므로 비율로 저장 (2.5 → 0.025)
				si.Slope = s.VerticalSlope / 100;
				si.StationName = GeoUtils.GetStationName(s.Station, GlobalObject.StnNameStyle);
				si.StationDistance = s.Station;
				si.Code = s.StationType.ToString();
				stationInfoList.Add(si);
			}
		}
	}
}
