/*
 * Loads a native point transformation from a file. Create returns null when the native side gives
 * a zero handle. Trans then maps one point at a time.
 */
using NorteZa.Base;

namespace NorteZa.CoordinateSystem
{
	/// <summary>
	/// TransCoord 的摘要说明。
	/// </summary>
	public class TransCoordClass: NorteZaPtrClass
	{
		internal TransCoordClass(int  InPtr,bool  Used)
		{
			m_InPtr =InPtr;
			m_Used=false;
		}
		~TransCoordClass ()
		{
			if(!m_Used )
				VC.KWG_TRANSCOORD_DELETE(m_InPtr);
		}

		public static TransCoordClass  Create(string  FileName)
		{
			int I=VC.KWG_TRANSCOORD_CREATE(new System.Text.StringBuilder(FileName));
			if(I!=0)
			{
				TransCoordClass TC=new TransCoordClass(I,false);
				return TC;
			}
			return null;
		}

		public bool Trans(double x, double y,ref double x1,ref double y1)
		{
			// Returns the native success flag; x1 and y1 receive the transformed point.
			return VC.KWG_TRANS_POINT(m_InPtr,x,y,ref x1,ref y1);
		}

	}
}
