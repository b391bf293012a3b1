// Stand-in for the engine's saved preferences: kept in memory for the life of the program.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.ints[key] = value;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return PlayerPrefs.ints.TryGetValue(key, out value) ? value : defaultValue;
		}
	}
}
