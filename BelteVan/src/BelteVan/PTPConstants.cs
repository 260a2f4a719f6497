namespace BelteVan
{
	/// <summary>
	/// This class represents constants for define jxl and txl file.
	/// </summary>
	public static class PTPConstants
	{
		/// <summary>
		/// New UI path
		/// </summary>
		public const string PATH_JXL = "C:\\ProgramData\\Trimble\\Trimble Access Emulator 2013.10\\Trimble Data\\FieldUser\\";

		/// <summary>
		/// New Site file
		/// </summary>
		public const string PATH_TXL = "C:\\ProgramData\\Trimble\\Trimble Access Emulator 2013.10\\Trimble Data\\FieldUser\\";
	}
}
