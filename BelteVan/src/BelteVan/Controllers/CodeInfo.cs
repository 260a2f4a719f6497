namespace BelteVan.Controllers
{
	/// <summary>
	/// One line of default.code: code, symbol, description, scale, rotation, display symbol,
	/// symbol interval, display GH, display survey line and closed, separated by spaces.
	/// </summary>
	public class CodeInfo
	{
		public string Code { get; private set; }

		public string Symbol { get; set; }

		public string Description { get; set; }

		public double Scale { get; set; }

		public double Rotation { get; set; }

		public bool DisplaySymbol { get; set; }

		public double SymbolInterval { get; set; }

		public bool DisplayGH { get; set; }

		public bool DisplaySurveyLine { get; set; }

		public bool IsClosed { get; set; }

		public CodeInfo(string code)
		{
			Code = code;
		}
	}
}
