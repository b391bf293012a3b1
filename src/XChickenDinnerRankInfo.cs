/*
 * One chicken dinner ranking row: ProcessData copies role, points and name from a MayhemRankInfo,
 * and InitMyData fills the local player's row with zero points.
 */
using XUtliPoolLib;

namespace XMainClient
{
	public class XChickenDinnerRankInfo : XBaseRankInfo
	{
		public void ProcessData(TALNEVEX.MayhemRankInfo info)
		{
			id = info.roleid;
			value = info.point;
			name = info.name;
		}

		public void InitMyData()
		{
			id = XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID;
			value = 0uL;
			name = XSingleton<XAttributeMgr>.singleton.XPlayerData.Name;
		}
	}
}
