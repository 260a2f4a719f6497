using NorteZa.Base;

namespace NorteZa.CoordinateSystem
{
	/// <summary>
	/// 地理坐标系类型枚举
	/// </summary>
	public enum CoordinateSystemType
	{
		/// <summary>
		/// Zero means no type; each value is cast to int and passed to the native create call, so
		/// the numbers must stay in step with the library.
		/// </summary>
		Null = 0,
		/// <summary>
		/// 北京54
		/// </summary>
		BEIJING54 = 1,
		/// <summary>
		/// 西安80
		/// </summary>
		XIAN80 = 2,
		/// <summary>
		/// WGS84
		/// </summary>
		WGS84 = 3,
		/// <summary>
		/// 自定义
		/// </summary>
		Custom = 4
	}
	/// <summary>
	/// 高斯系类型枚举
	/// </summary>
	public enum GaussProjectionType
	{
		/// <summary>
		/// Zero means no type; the int value is what the native Gauss create call receives.
		/// </summary>
		Null = 0,
		/// <summary>
		/// 3度高斯系
		/// </summary>
		Gauss3 = 1,
		/// <summary>
		/// 6度高斯系
		/// </summary>
		Gauss6 = 2
	}
	/// <summary>
	/// 投影类型枚举
	/// </summary>
	public enum ProjectionType
	{
		/// <summary>
		/// Zero means no type; Gauss is the only projection type wrapped here.
		/// </summary>
		Null = 0,
		/// <summary>
		/// 高斯投影
		/// </summary>
		Gauss = 1
	}
}
