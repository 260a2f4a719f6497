namespace BelteVan.Controllers
{
	using System;
	using System.IO;
	using System.Windows.Forms;

	using BelteVan.Constants;
	using BelteVan.Controllers;

	/// <summary>
	/// It's business logic relating to Project.
	/// </summary>
	public static class ProjectController
	{
		/// <summary>
		/// DataSection to access ini.
		/// </summary>
		private static string DataSection = "Data";

		#region ProjectInformation

		/// <summary>
		/// Check project opened
		/// </summary>
		public static bool IsProjectOpened { get; set; }

		/// <summary>
		/// Name of current project.
		/// </summary>
		public static string ProjectName { get; set; }

		/// <summary>
		/// INI file name to save project information.
		/// </summary>
		public static string ProjectINI { get; set; }

		/// <summary>
		/// Path of CODE file.(ex) Caldong.code
		/// </summary>
		public static string PathCODE { get; set; }

		/// <summary>
		/// Path of IPD file.(ex) Caldong.ipd
		/// </summary>
		public static string PathIPD { get; set; }

		/// <summary>
		/// Path of VIP file.(ex) Caldong.vip
		/// </summary>
		public static string PathVIP { get; set; }

		/// <summary>
		/// It have path of roadset(.var).
		/// </summary>
		public static string PathVAR { get; set; }

		/// <summary>
		/// It have path of elevationtable(.elv).
		/// </summary>
		public static string PathELV { get; set; }

		/// <summary>
		/// It have path of terrainreport(.tcl).
		/// </summary>
		public static string PathTCL { get; set; }

		/// <summary>
		/// Path of CUB file.(ex) Caldong.cub
		/// </summary>
		public static string PathCUB { get; set; }

		#endregion ProjectInformation

		/// <summary>
		/// Initializes static members of the <see cref="ProjectController"/> class.
		/// It initialize project information in application setting.
		/// </summary>
		static ProjectController()
		{
			// Every path except PathCODE starts empty, so SaveProject can write them before any
			// file is chosen; PathCODE stays null until OpenProject reads it.
			IsProjectOpened = false;
			ProjectName = "";
			ProjectINI = "";
			PathIPD = "";
			PathVIP = "";
			PathVAR = "";
			PathELV = "";
			PathTCL = "";
			PathCUB = "";
		}



		/// <summary>
		/// Check to create new file project.
		/// </summary>
		/// <returns>True - success / false - fail.</returns>
		internal static bool CheckAndCreate()
		{
			// The answer from CheckAndSave is returned, so Cancel stops the caller from creating
			// the new project.
			return CheckAndSave();
		}

		/// <summary>
		/// Check to save before make new project.
		/// </summary>
		/// <returns>True - success / false - fail.</returns>
		internal static bool CheckAndSave()
		{
			// If previous project opened, ask question for save before creating new one.
			if (ProjectController.IsProjectOpened == true)
			{
				// Yes saves and No discards; in both cases the caller may go on to replace the
				// current project.
				DialogResult answer = MessageBox.Show(StringTable.Messages.MSG_SaveWorkingProj
					, StringTable.Messages.Title_SaveProj
					, MessageBoxButtons.YesNoCancel);

				if (answer == DialogResult.Cancel)
				{
					return false;
				}
				else if (answer == DialogResult.Yes)
				{
					// It should save and making new project.
					ProjectController.SaveProject();
					// SaveProject's result is not checked, so a missing INI file still counts as
					// success here.
					return true;
				}
			}

			return true;
		}

		/// <summary>
		/// It'll make new project and initial setting.
		/// </summary>
		/// <param name="iniFilePath">Fullpath of project INI file.</param>
		/// <returns>True - success / False - fail.</returns>
		internal static bool NewProject(string iniFilePath)
		{
			// if creation is fail, return false.
			ProjectController.ProjectINI = iniFilePath;
			// The INI file must already exist; this method only stamps it and never creates it.
			INIController ctrlINI = new INIController(ProjectController.ProjectINI);

			if (ctrlINI.ExistINI() == true)
			{
				// time stamp
				ctrlINI.WriteValue("TimeStamp", "Created", System.DateTime.Now.ToString());
			}
			else
			{
				// ProjectINI has already been set to the new path even when this returns false.
				return false;
			}

			// Global state is reset before the code table is loaded, so entries from the previous
			// project do not stay in CodeInfoDict.
			GlobalObject.Initialize();

			// The code table always comes from default.code beside the INI file, not from
			// PathCODE.
			LoadProjectCodeInfo(Path.GetDirectoryName(iniFilePath));

			ProjectName = Path.GetFileNameWithoutExtension(iniFilePath);

			ProjectController.IsProjectOpened = true;

			return true;
		}

		/// <summary>
		/// It'll make new project code_file.
		/// </summary>
		/// <param name="projRootPath">Root path of project.</param>
		private static void LoadProjectCodeInfo(string projRootPath)
		{
			// The path is built with a backslash, so this expects a Windows path with no trailing
			// separator.
			string codeFileName = projRootPath + "\\default.code";
			GlobalObject.ProjCodeFilePath = codeFileName;

			if (!File.Exists(codeFileName))
			{
				// An empty file is created so the reader below never fails on a new project; it
				// then yields no codes.
				FileStream fStream = File.Create(codeFileName);
				fStream.Close();
				fStream.Dispose();
			}

			//check if file has in, otherwise creates one
			//open file stream
			using (TextReader reader = new StreamReader(codeFileName))
			{
				string fRecord = reader.ReadLine();
				while (fRecord != null)
				{
					//split by space(" ")
					string[] readValues = fRecord.Split(new char[] { ' ' });
					// Only lines with exactly ten space-separated fields are loaded; a description
					// containing a space shifts the fields and the line is skipped.
					if (readValues.Length == 10)
					{
						string readCode = readValues[0];
						CodeInfo fCodeInfo = new CodeInfo(readCode);
						fCodeInfo.Symbol = readValues[1];
						fCodeInfo.Description = readValues[2];
						// These conversions use the current culture, so a file written with
						// another decimal separator or with non-boolean text throws and stops the
						// load.
						fCodeInfo.Scale = Convert.ToDouble(readValues[3]);
						fCodeInfo.Rotation = Convert.ToDouble(readValues[4]);
						fCodeInfo.DisplaySymbol = Convert.ToBoolean(readValues[5]);
						fCodeInfo.SymbolInterval = Convert.ToDouble(readValues[6]);
						fCodeInfo.DisplayGH = Convert.ToBoolean(readValues[7]);
						fCodeInfo.DisplaySurveyLine = Convert.ToBoolean(readValues[8]);
						fCodeInfo.IsClosed = Convert.ToBoolean(readValues[9]);

						// Add throws on a repeated code, which stops loading at the second
						// occurrence.
						GlobalObject.CodeInfoDict.Add(readCode, fCodeInfo);
					}
					fRecord = reader.ReadLine();
				}
			}
		}

		/// <summary>
		/// It'll open project and load its setting.
		/// </summary>
		/// <param name="filename">Fullpath of project INI file.</param>
		/// <returns>True - success / False - fail.</returns>
		internal static bool OpenProject(string filename)
		{
			INIController ctrlINI = new INIController(filename);

			//check if project ini exists
			if (ctrlINI.ExistINI() == true)
			{
				// Any failure while reading leaves the values read so far in place, and the
				// project is still marked as opened below.
				try
				{
					// Project ini file path is setting.
					ProjectController.ProjectINI = filename;

					ProjectController.PathCODE = ctrlINI.ReadValue(DataSection, "CODE");
					ProjectController.PathIPD = ctrlINI.ReadValue(DataSection, "IPD");
					ProjectController.PathVIP = ctrlINI.ReadValue(DataSection, "VIP");
					ProjectController.PathVAR = ctrlINI.ReadValue(DataSection, "VAR");
					ProjectController.PathELV = ctrlINI.ReadValue(DataSection, "ELV");
					ProjectController.PathTCL = ctrlINI.ReadValue(DataSection, "TCL");
					ProjectController.PathCUB = ctrlINI.ReadValue(DataSection, "CUB");


					// Chain numbering settings.
					GlobalObject.StationCalculationMethod = Convert.ToInt32(ctrlINI.ReadValue("ChainNumbering", "ChainNumberingMethod"));
					// A missing or non-integer value throws here, so the remaining chain numbering
					// settings keep their previous values.
					GlobalObject.StartStation = Convert.ToInt32(ctrlINI.ReadValue("ChainNumbering", "ChainStartDist"));
					GlobalObject.StationInterval = Convert.ToInt32(ctrlINI.ReadValue("ChainNumbering", "ChainInterval"));
					GlobalObject.ToleranceBoxDistance = Convert.ToInt32(ctrlINI.ReadValue("ChainNumbering", "ToleranceBox"));
					GlobalObject.RoadWidth = Convert.ToInt32(ctrlINI.ReadValue("ChainNumbering", "RoadWidth"));
				}
				catch (System.Exception)
				{
				}
			}
			else
			{
				return false;
			}

			// It's project name.
			ProjectName = Path.GetFileNameWithoutExtension(filename);

			ProjectController.IsProjectOpened = true;

			return true;
		}

		/// <summary>
		/// Save project if project opened.
		/// </summary>
		/// <returns>True - success / False - fail.</returns>
		internal static bool SaveProject()
		{
			// Saving only updates an existing INI file; if it was deleted, nothing is written and
			// false is returned.
			INIController ctrlINI = new INIController(ProjectController.ProjectINI);
			if (ctrlINI.ExistINI() == true)
			{
				ctrlINI.WriteValue(DataSection, "CODE", ProjectController.PathCODE);
				ctrlINI.WriteValue(DataSection, "IPD", ProjectController.PathIPD);
				ctrlINI.WriteValue(DataSection, "VIP", ProjectController.PathVIP);
				ctrlINI.WriteValue(DataSection, "VAR", ProjectController.PathVAR);
				ctrlINI.WriteValue(DataSection, "ELV", ProjectController.PathELV);
				ctrlINI.WriteValue(DataSection, "TCL", ProjectController.PathTCL);
				ctrlINI.WriteValue(DataSection, "CUB", ProjectController.PathCUB);

				// Chain numbering settings.
				ctrlINI.WriteValue("ChainNumbering", "ChainNumberingMethod", GlobalObject.StationCalculationMethod.ToString());
				// These are written as integers, in the same keys that OpenProject reads back with
				// Convert.ToInt32.
				ctrlINI.WriteValue("ChainNumbering", "ChainStartDist", GlobalObject.StartStation.ToString());
				ctrlINI.WriteValue("ChainNumbering", "ChainInterval", GlobalObject.StationInterval.ToString());
				ctrlINI.WriteValue("ChainNumbering", "ToleranceBox", GlobalObject.ToleranceBoxDistance.ToString());
				ctrlINI.WriteValue("ChainNumbering", "RoadWidth", GlobalObject.RoadWidth.ToString());

			}
			else
			{
				return false;
			}
			return true;
		}
	}
}
