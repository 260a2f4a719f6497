/*
 * Gauss projection wrapper around a native projection handle. The handle comes from a standard 3-
 * or 6-degree type with a zone flag, from a type number and line value, or from an existing
 * handle. Forward and inverse calls pass both this handle and the coordinate system's handle to
 * the native side, which writes its results into the ref arguments. Ownership follows the same
 * m_Used rule as the coordinate system wrapper.
 */
using System;
using NorteZa.Base;

namespace NorteZa.CoordinateSystem
{
	/// <summary>
	/// Projection_Gauss 的摘要说明。
	/// </summary>
	public class Projection_GaussClass :NorteZaPtrClass, IProjection, IDisposable
	{
		public Projection_GaussClass(GaussProjectionType gaussprojection_type,bool has_zone)
		{
			m_InPtr=VC.KWG_GAUSSPROJECTION_CREATE_STANDARD((int)gaussprojection_type ,has_zone );
            m_Used=false;
		}
		public Projection_GaussClass(int gaussprojection_type, double line)
		{
			m_InPtr=VC.KWG_GAUSSPROJECTION_CREATE_CUSTOM(gaussprojection_type ,line);
			m_Used=false;
		}
		public Projection_GaussClass(int InPtr,bool Used)
		{
			m_InPtr =InPtr;
			m_Used=Used;
		}
		~Projection_GaussClass ()
		{
			if(!m_Used && m_InPtr!=0)
				VC.KWG_PROJECTION_DELETE(m_InPtr);
		}


		

		#region IProjection 成员

		ProjectionType IProjection.Type
		{
			get
			{
				// Type and Name are fixed constants, not read from the native handle.
				return ProjectionType.Gauss;
			}
		}

		string IProjection.Name
		{
			get
			{
				return "Gauss";
			}
		}

		void IProjection.ProjCal(ICoordinateSystem Cd, double longitude, double latitude, ref double X, ref double Y)
		{
			VC.KWG_PROJECTION_CAL(m_InPtr,Cd.InPtr,longitude , latitude  , ref X, ref Y);
		}

		void IProjection.ProjInvCal(ICoordinateSystem Cd, double X, double Y, ref double longitude, ref double latitude)
		{
			CoordinateSystemClass cs=(CoordinateSystemClass)Cd;

			VC.KWG_PROJECTION_INVCAL(m_InPtr,Cd.InPtr,X,Y,ref longitude , ref latitude );

		}

		#endregion

		#region IDisposable 成员

		public void Dispose()
		{
			if(!m_Used&& m_InPtr !=0 )
			{
				VC.KWG_PROJECTION_DELETE(m_InPtr);
				m_InPtr = 0;
			}
		}

		#endregion
	}
}
