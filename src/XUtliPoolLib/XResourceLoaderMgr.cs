using System;
using System.IO;
using UnityEngine;

namespace XUtliPoolLib
{
	public class XResourceLoaderMgr : XSingleton<XResourceLoaderMgr>
	{
		public GameObject CreateFromPrefab(string location)
		{
			return Resources.Load(location) as GameObject;
		}

		private class DataReader<T> : XTableReader<T> where T : new()
		{
		}

		// A data asset read from its file beside the program (location + suffix), in the tables'
		// notation: a line of field names, then a line of values. Null when there is no such file.
		public T GetData<T>(string location, string suffix) where T : class, new()
		{
			string path = Path.Combine(AppContext.BaseDirectory, location + suffix);
			if (!File.Exists(path))
			{
				return null;
			}
			DataReader<T> reader = new DataReader<T>();
			reader.ReadLines(File.ReadAllLines(path));
			return reader.Table.Length > 0 ? reader.Table[0] : null;
		}
	}
}
