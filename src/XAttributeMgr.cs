using XUtliPoolLib;

namespace XMainClient
{
	internal class XAttributeMgr : XSingleton<XAttributeMgr>
	{
		// The player's own attributes, filled at login.
		public XPlayerAttributes XPlayerData = new XPlayerAttributes();
	}
}
