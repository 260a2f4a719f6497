/*
 * Wraps a native coordinate system held as an int handle. The constructors either create the
 * handle natively from a CoordinateSystemType or adopt an existing handle, and each property reads
 * through that handle. m_Used marks a handle as owned elsewhere; only owned, nonzero handles are
 * deleted, by Dispose or by the finalizer. Dispose then zeroes the handle so the delete runs once.
 */
using System;
using NorteZa.Base;

namespace NorteZa.CoordinateSystem
{    
	/// <summary>
	/// CoordinateSystem 的摘要说明。
	/// </summary>
	public interface ICoordinateSystem: INorteZaPtr,IDisposable
	{
		CoordinateSystemType Type
		{
			get;
		}
		string  Name
		{
			get;
		}
		double A
		{
			get;
		}
		double F
		{
			get;
		}
	}

	/// <summary>
	/// CoordinateSystem 的摘要说明。
	/// </summary>
	public class CoordinateSystemClass : NorteZaPtrClass, ICoordinateSystem ,IDisposable
	{
		public CoordinateSystemClass(CoordinateSystemType Type)
		{
			m_InPtr=VC.KWG_COORDINATESYSTEM_CREATE_DEFINED((int)Type);
			m_Used=false;
		}
		/// <summary>
		/// With Used true the handle belongs to someone else, so neither Dispose nor the finalizer
		/// deletes it.
		/// </summary>
		public CoordinateSystemClass(int InPtr,bool Used)
		{
			m_InPtr =InPtr;
			m_Used=Used;
		}
		~CoordinateSystemClass ()
		{
			if(!m_Used &&m_InPtr!=0)
			  VC.KWG_COORDINATESYSTEM_DELETE(m_InPtr);
		}

		#region ICoordinateSystem 成员

		CoordinateSystemType ICoordinateSystem.Type
		{
			get
			{
				return (CoordinateSystemType)VC.KWG_COORDINATESYSTEM_GET_TYPE(m_InPtr);
			}
		}

		string ICoordinateSystem.Name
		{
			get
			{
				// Name is not read from the native side; it always returns an empty string.
				return "";
			}
		}

		double ICoordinateSystem.A
		{
			get
			{
                // The native getter reports through a ref parameter, so A stays 0 unless the call
                // writes it.
                double A = 0;
                VC.KWG_COORDINATESYSTEM_GET_A(m_InPtr, ref A);  
                return A;
			}
		}

		double ICoordinateSystem.F
		{
			get
			{
                double dF = 0;
                VC.KWG_COORDINATESYSTEM_GET_F(m_InPtr, ref dF);  
                return dF;
			}
		}

		#endregion

        #region ICoordinateSystem静态函数
		/// <summary>
		/// Static and handle-free; the native side fills distance from the two points.
		/// </summary>
		public static double Distance(double x1, double y1, double x2, double y2)
		{
            double distance = 0;
            VC.KWG_COORDINATESYSTEM_GET_DISTANCE(x1, y1, x2, y2, ref distance);  	
			return distance;
		}
        #endregion


		#region IDisposable 成员

		public void Dispose()
		{
			if(!m_Used&& m_InPtr !=0 )
			{
				VC.KWG_COORDINATESYSTEM_DELETE(m_InPtr);
				m_InPtr = 0;
			}
		}

		#endregion
	}
}
