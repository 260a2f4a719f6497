/*
 * Defines an internal class holding only an empty constructor and a private per-vertex data
 * struct.
 */
namespace BelteVan.Controllers
{
	using System.Windows.Forms;
	using BelteVan.Controllers;
	using Microsoft.Office.Interop.Excel;

	class UtilController
	{
		public UtilController()
		{
		}

		private struct PerVertexData
		{
			public double bulge;
			public double startWidth;
			public double endWidth;
		}
	}
}
