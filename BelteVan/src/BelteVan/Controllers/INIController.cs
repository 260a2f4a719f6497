namespace BelteVan.Controllers
{
	using System.Collections.Generic;
	using System.IO;

	/// <summary>
	/// Reads and writes values of one INI file ([Section] and Key=Value lines).
	/// </summary>
	public class INIController
	{
		/// <summary>
		/// Fullpath of the INI file.
		/// </summary>
		public string Path { get; private set; }

		public INIController(string path)
		{
			Path = path;
		}

		/// <summary>
		/// Check the INI file exists.
		/// </summary>
		public bool ExistINI()
		{
			return File.Exists(Path);
		}

		/// <summary>
		/// Returns the value of key in section, or "" when either is missing.
		/// </summary>
		public string ReadValue(string section, string key)
		{
			string current = null;
			foreach (string raw in File.ReadAllLines(Path))
			{
				string line = raw.Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					current = line.Substring(1, line.Length - 2).Trim();
				}
				else if (string.Equals(current, section, System.StringComparison.OrdinalIgnoreCase))
				{
					int eq = line.IndexOf('=');
					if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, System.StringComparison.OrdinalIgnoreCase))
					{
						return line.Substring(eq + 1).Trim();
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Sets key in section, adding the section or the key when missing.
		/// </summary>
		public void WriteValue(string section, string key, string value)
		{
			List<string> lines = new List<string>(File.Exists(Path) ? File.ReadAllLines(Path) : new string[0]);
			string current = null;
			int sectionEnd = -1;
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					current = line.Substring(1, line.Length - 2).Trim();
				}
				else if (string.Equals(current, section, System.StringComparison.OrdinalIgnoreCase))
				{
					int eq = line.IndexOf('=');
					if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, System.StringComparison.OrdinalIgnoreCase))
					{
						lines[i] = key + "=" + value;
						File.WriteAllLines(Path, lines.ToArray());
						return;
					}
				}
				if (string.Equals(current, section, System.StringComparison.OrdinalIgnoreCase) && line != "")
				{
					sectionEnd = i + 1;
				}
			}
			if (sectionEnd < 0)
			{
				lines.Add("[" + section + "]");
				sectionEnd = lines.Count;
			}
			lines.Insert(sectionEnd, key + "=" + value);
			File.WriteAllLines(Path, lines.ToArray());
		}
	}
}
