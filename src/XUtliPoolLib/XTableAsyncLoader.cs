using System;
using System.Collections.Generic;
using System.IO;

namespace XUtliPoolLib
{
	public delegate void OnLoadedCallback();

	/// <summary>
	/// Loads the tables added to it from their files (src/&lt;location&gt;.txt, copied beside the program).
	/// </summary>
	public class XTableAsyncLoader
	{
		private readonly List<KeyValuePair<string, XTableReader>> _tasks = new List<KeyValuePair<string, XTableReader>>();

		public void AddTask(string location, XTableReader reader, bool createBinary = false)
		{
			this._tasks.Add(new KeyValuePair<string, XTableReader>(location, reader));
		}

		public bool Execute(OnLoadedCallback callback = null)
		{
			foreach (KeyValuePair<string, XTableReader> task in this._tasks)
			{
				string path = Path.Combine(AppContext.BaseDirectory, task.Key + ".txt");
				if (!File.Exists(path))
				{
					XSingleton<XDebug>.singleton.AddErrorLog("table not found: ", path);
					continue;
				}
				task.Value.ReadLines(File.ReadAllLines(path));
			}
			this._tasks.Clear();
			if (callback != null)
			{
				callback();
			}
			return true;
		}

		// Reads one table at once and gives it back, for the managers that read theirs when first
		// asked for it.
		public static T Load<T>(string location, T reader) where T : XTableReader
		{
			XTableAsyncLoader loader = new XTableAsyncLoader();
			loader.AddTask(location, reader, false);
			loader.Execute(null);
			return reader;
		}
	}
}
