using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The level's scripted walls (doors), on or off by name, as the server syncs them.
	/// </summary>
	internal class XLevelScriptMgr : XSingleton<XLevelScriptMgr>
	{
		public readonly Dictionary<string, bool> WallStates = new Dictionary<string, bool>();

		public void SyncWallState(string name, bool isOn)
		{
			this.WallStates[name] = isOn;
		}

		// The level scripts the server had run, in order; this build holds no script commands to
		// carry them out.
		public List<string> RunScripts { get; } = new List<string>();

		public void RunScript(string script)
		{
			this.RunScripts.Add(script);
		}
	}
}
