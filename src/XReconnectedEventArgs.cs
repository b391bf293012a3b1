using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XReconnectedEventArgs : XEventArgs
	{
		// The player's role as the client holds it when the connection comes back.
		public RoleAllInfo PlayerInfo = new RoleAllInfo
		{
			Brief = new RoleBrief
			{
				level = XSingleton<XAttributeMgr>.singleton.XPlayerData == null ? 0u : XSingleton<XAttributeMgr>.singleton.XPlayerData.Level
			}
		};
	}
}
