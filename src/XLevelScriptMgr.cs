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
	}
}
