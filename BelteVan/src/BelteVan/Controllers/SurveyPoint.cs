namespace BelteVan.Controllers
{
	using System.Drawing;

	/// <summary>
	/// All information about point such as Point No, N, E, Z Coordinate and Code.
	/// </summary>
	public class SurveyPoint
	{
		/// <summary>
		/// Gets or sets point number.
		/// </summary>
		public string No { get; set; }

		/// <summary>
		/// Gets or sets north coordinate.
		/// </summary>
		public double N { get; set; }

		/// <summary>
		/// Gets or sets east coordinate.
		/// </summary>
		public double E { get; set; }

		/// <summary>
		/// Gets or sets elevation.
		/// </summary>
		public double Z { get; set; }

		/// <summary>
		/// Gets or sets code of this point as XXX.
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="SurveyPoint" /> class.
		/// </summary>
		/// <param name="no">No of point.</param>
		/// <param name="n">North Coordinate.</param>
		/// <param name="e">East Coordinate.</param>
		/// <param name="z">Elevation.</param>
		/// <param name="code">Code.</param>
		public SurveyPoint(string no, double n, double e, double z, string code)
		{
			// Values are stored as given, with no check; No and Code may be null.
			No = no;
			N = n;
			E = e;
			Z = z;
			Code = code;
		}
	}
}
