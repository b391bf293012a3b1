using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XAttributeMgr : XSingleton<XAttributeMgr>
	{
		// The player's own attributes, filled at login.
		public XPlayerAttributes XPlayerData = new XPlayerAttributes();

		// The player's pets and the pet and family skill it carries.
		public FollowerRoleData PlayerMonsterPet = new FollowerRoleData();
	}
}
