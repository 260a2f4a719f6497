/*
 * Declares the native imports the wrappers call, grouped into projection, Gauss projection
 * creation, coordinate system and file-based transformation. Creation functions return a handle,
 * getters and calculations write through ref doubles, and delete functions release what the create
 * functions made. Strings are passed as StringBuilder under Unicode marshalling.
 */
using System.Runtime.InteropServices;

namespace NorteZa.CoordinateSystem
{
	/// <summary>
	/// P/Invoke entry points into PelveRexLib; every native object is passed around as an int
	/// handle, and zero is treated by the callers as "no object".
	/// </summary>
	internal class VC
	{
		public VC()
		{

		}
		
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern int	KWG_PROJECTION_GET_TYPE(int  projection_ptr);
		/// <summary>
		/// The c argument is a coordinate system handle, which Projection_GaussClass takes from
		/// ICoordinateSystem.InPtr.
		/// </summary>
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern void	KWG_PROJECTION_CAL(int  projection_ptr,int c,double longitude, double latitude,ref double X,ref double Y);
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern void	KWG_PROJECTION_INVCAL(int  projection_ptr,int c,double X,double Y,ref double longitude,ref double latitude);
		/// <summary>
		/// Releases handles from either Gauss create function.
		/// </summary>
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern void	KWG_PROJECTION_DELETE(int projection_ptr);

		/// <summary>
		/// Takes the GaussProjectionType value as an int.
		/// </summary>
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern int	KWG_GAUSSPROJECTION_CREATE_STANDARD(int  gaussprojection_type,bool has_zone);
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern int	KWG_GAUSSPROJECTION_CREATE_CUSTOM(int  gaussprojection_type,double line);
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern int	KWG_GAUSSPROJECTION_GET_TYPE(int  projection_ptr);
	
		/// <summary>
		/// Takes a CoordinateSystemType as an int and returns a handle that the wrapper deletes
		/// unless it is zero.
		/// </summary>
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern int KWG_COORDINATESYSTEM_CREATE_DEFINED(int nCoordinateSystemType);
		/// <summary>
		/// The custom coordinate system class calls this with a StringBuilder built from the name.
		/// </summary>
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern int KWG_COORDINATESYSTEM_CREATE_CUSTOM(System.Text.StringBuilder name, double a, double f);
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern void	KWG_COORDINATESYSTEM_DELETE(int coordinatesystem_ptr);
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern int	KWG_COORDINATESYSTEM_GET_TYPE(int coordinatesystem_ptr);
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern void	KWG_COORDINATESYSTEM_GET_A(int coordinatesystem_ptr, ref double a);
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern void	KWG_COORDINATESYSTEM_GET_F(int coordinatesystem_ptr, ref double f);
		/// <summary>
		/// CoordinateSystemClass.Distance passes its x1, y1, x2, y2 in this order.
		/// </summary>
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern void	KWG_COORDINATESYSTEM_GET_DISTANCE(double lat1,double lng1,double lat2,double lng2, ref double distance);

		/// <summary>
		/// TransCoordClass.Create turns a zero result into null.
		/// </summary>
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern int KWG_TRANSCOORD_CREATE(System.Text.StringBuilder name);
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern void	KWG_TRANSCOORD_DELETE(int transcoord_ptr);
		
		/// <summary>
		/// TransCoordClass.Trans passes this flag straight back to its caller.
		/// </summary>
		[DllImport("PelveRexLib",CharSet = CharSet.Unicode)]
		public static extern bool	KWG_TRANS_POINT(int transcoord_ptr, double x1,double y1,ref double x2,ref double y2);
	}
}
