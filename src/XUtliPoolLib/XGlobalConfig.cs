using System.Collections.Generic;

namespace XUtliPoolLib
{
	/// <summary>
	/// The game's config values by key, from Table/GlobalConfig.txt (a header line, then key, tab, value).
	/// </summary>
	public class XGlobalConfig : XSingleton<XGlobalConfig>
	{
		private readonly Dictionary<string, string> _values = XStringTable.ReadKeyValues("Table/GlobalConfig");

		public string GetValue(string key)
		{
			string value;
			return this._values.TryGetValue(key, out value) ? value : string.Empty;
		}

		public int GetInt(string key)
		{
			int value;
			int.TryParse(this.GetValue(key), out value);
			return value;
		}

		public List<int> GetIntList(string key)
		{
			return new List<int>((int[])XTableReader.ParseValue(typeof(int[]), this.GetValue(key)));
		}

		public SeqList<int> GetSequenceList(string key, bool isGlobal)
		{
			return (SeqList<int>)XTableReader.ParseValue(typeof(SeqList<int>), this.GetValue(key));
		}

		// Rows of values, as many in each as in the first: "500=801=1|1000=801=2".
		public SeqList<int> GetSequence3List(string key, bool isGlobal)
		{
			return this.GetSequenceList(key, isGlobal);
		}

		// What separates the items of a list in a config value or a string.
		public static readonly char[] ListSeparator = new char[] { '|' };

		// Both the list and the pair separators: "3=a|6=b" splits into 3, a, 6, b.
		public static readonly char[] AllSeparators = new char[] { '|', '=' };

		public string[] GetAndSeparateValue(string key, char[] separators)
		{
			return this.GetValue(key).Split(separators, System.StringSplitOptions.RemoveEmptyEntries);
		}

		// Rows of four values each: "801=1=0=0|802=2=0=0".
		public SeqList<int> GetSequence4List(string key, bool isGlobal)
		{
			return this.GetSequenceList(key, isGlobal);
		}

		// A value the server sends adds to those of the file, or replaces one of the same key.
		public void AddKeyAndValue(string key, string value)
		{
			this._values[key] = value;
		}
	}
}
