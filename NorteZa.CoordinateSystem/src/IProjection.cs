/*
 * Contract for a projection over a native handle: ProjCal maps longitude and latitude to X and Y,
 * and ProjInvCal reverses it.
 */
using System;
using NorteZa.Base;

namespace NorteZa.CoordinateSystem
{
	/// <summary>
	/// IProjection 的摘要说明。
	/// </summary>
	public interface IProjection:INorteZaPtr,IDisposable
	{
		ProjectionType Type
		{
			get;
		}
		string  Name
		{
			get;
		}

		void ProjCal(ICoordinateSystem Cd,double longitude, double latitude,ref double X,ref double Y);	
		void ProjInvCal(ICoordinateSystem Cd,double X, double Y,ref double longitude, ref double latitude);
	}
}
