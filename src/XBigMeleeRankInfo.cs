/*
 * Holds one big melee ranking row. ProcessData fills it from a MayhemRankInfo entry, and
 * InitMyData builds the local player's own row from the player's attributes and current server,
 * with zero points and kills.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	public class XBigMeleeRankInfo : XBaseRankInfo
	{
		public string serverName;

		public uint profession;

		public uint kill;

		public void ProcessData(MayhemRankInfo info)
		{
			id = info.roleid;
			value = info.point;
			name = info.name;
			serverName = info.svrname;
			profession = info.pro;
			kill = info.killcount;
		}

		public void InitMyData()
		{
			id = XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID;
			value = 0uL;
			name = XSingleton<XAttributeMgr>.singleton.XPlayerData.Name;
			serverName = XSingleton<XClientNetwork>.singleton.Server;
			// The Profession enum is stored as its integer value, so it compares with rows filled
			// from info.pro.
			profession = (uint)XFastEnumIntEqualityComparer<RoleType>.ToInt(XSingleton<XAttributeMgr>.singleton.XPlayerData.Profession);
			kill = 0u;
		}
	}
}
