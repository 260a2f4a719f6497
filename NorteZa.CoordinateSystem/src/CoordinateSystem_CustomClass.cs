/*
 * Adds a constructor that builds a native coordinate system from a name, semi-major axis A and
 * flattening F, reusing the base class's handle ownership and cleanup.
 */
using System;

namespace NorteZa.CoordinateSystem
{
	/// <summary>
	/// CoordinateSystem_Custom 的摘要说明。
	/// </summary>
	public class CoordinateSystem_CustomClass : CoordinateSystemClass
	{
		public CoordinateSystem_CustomClass(CoordinateSystemType Type):base( Type)
		{
			
		}
		public CoordinateSystem_CustomClass(int InPtr,bool Used):base(InPtr,Used)
		{
		}
		public CoordinateSystem_CustomClass(string Name, double A, double F):base(0,false)
		{
			  m_InPtr=VC.KWG_COORDINATESYSTEM_CREATE_CUSTOM(new System.Text.StringBuilder( Name) , A,F);
			  m_Used=false;
		}
		
	}
}
