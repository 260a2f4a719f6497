namespace BelteVan.Controllers
{
	using System;
	using BelteVan.Controllers;
	using Microsoft.Win32;
	using System.Security;

	/// <summary>
	/// It loads path and options from Registry key which in under BelteVan programs and views at control.
	/// </summary>
	public static class RegistryKeyController
	{
		/// <summary>
		/// Returns working directory of this program.
		/// </summary>
		/// <returns>Working Directory.</returns>
		public static string GetWorkingDirectory()
		{
			string value = "";
			try
			{
				// A missing key makes OpenSubKey return null, and the resulting exception is
				// caught, so an empty string comes back.
				value = Registry.CurrentUser.OpenSubKey(@"Software\BelteVan").GetValue("Path", "").ToString();
			}
			catch (Exception ue)
			{
				// Only an access-denied error is shown to the user; every other failure quietly
				// returns an empty path.
				if (ue is SecurityException)
				{
					System.Windows.Forms.MessageBox.Show(StringTable.Messages.MSG_AccessDenied);
				}
			}

			return value;
		}
	}
}
