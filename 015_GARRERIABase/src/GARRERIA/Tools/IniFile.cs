using System;
using System.IO;
using System.Windows.Forms;

namespace GARRERIA.Tools
{
	/// <summary>
	/// Options kept in an ini file beside the program ([Section] lines, then key=value lines).
	/// </summary>
	public class IniFile
	{
		/// <summary>The program's global option file.</summary>
		public static readonly string Global = Path.Combine(Application.StartupPath, "Global.ini");

		/// <summary>Section of the date editors' options.</summary>
		public const string DateEdit = "DateEdit";

		/// <summary>
		/// Value of key in section of the file; defaultValue when the file, the section or the key is missing.
		/// </summary>
		public static string ReadIniOption(string fileName, string section, string key, string defaultValue)
		{
			if (!File.Exists(fileName)) return defaultValue;
			bool inSection = false;
			foreach (string raw in File.ReadAllLines(fileName))
			{
				string line = raw.Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
					continue;
				}
				int eq = line.IndexOf('=');
				if (inSection && eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
					return line.Substring(eq + 1).Trim();
			}
			return defaultValue;
		}
	}
}
