using System;
using System.Collections.Generic;
using System.IO;

namespace XUtliPoolLib
{
	/// <summary>
	/// The game's texts by key, from Table/StringTable.txt (a header line, then key, tab, text).
	/// </summary>
	public class XStringTable : XSingleton<XStringTable>
	{
		private readonly Dictionary<string, string> _strings = XStringTable.ReadKeyValues("Table/StringTable");

		// A key that is not in the file comes back as it is.
		public string GetString(string key)
		{
			string text;
			return this._strings.TryGetValue(key, out text) ? text : key;
		}

		public static Dictionary<string, string> ReadKeyValues(string location)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			string path = Path.Combine(AppContext.BaseDirectory, location + ".txt");
			if (!File.Exists(path))
			{
				XSingleton<XDebug>.singleton.AddErrorLog("file not found: ", path);
				return values;
			}
			string[] lines = File.ReadAllLines(path);
			for (int i = 1; i < lines.Length; i++)
			{
				int tab = lines[i].IndexOf('\t');
				if (tab > 0)
				{
					values[lines[i].Substring(0, tab)] = lines[i].Substring(tab + 1);
				}
			}
			return values;
		}
	}
}
