using System;
using System.IO;

namespace de.dorsavel.util
{
	/// <summary>
	/// Reads values from an ini file made of [section] headers and key=value lines. Section and
	/// key names are compared without regard to case, as the Windows profile functions do.
	/// </summary>
	public class IniFile
	{
		private string path;

		public IniFile(string iniPath)
		{
			path = iniPath;
		}

		/// <summary>
		/// Gives "" when the file, the section or the key is absent. The file is read on every
		/// call, so changes to it show at once.
		/// </summary>
		public string IniReadValue(string section, string key)
		{
			if (path == null || !File.Exists(path))
				return "";
			string current = null;
			foreach (string raw in File.ReadAllLines(path))
			{
				string line = raw.Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					current = line.Substring(1, line.Length - 2).Trim();
					continue;
				}
				int eq = line.IndexOf('=');
				if (eq < 0 || current == null || !String.Equals(current, section, StringComparison.OrdinalIgnoreCase))
					continue;
				if (String.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
					return line.Substring(eq + 1).Trim();
			}
			return "";
		}
	}
}
