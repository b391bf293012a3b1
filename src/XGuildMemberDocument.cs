using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildMemberDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildMemberDocument");

		public override uint ID
		{
			get
			{
				return XGuildMemberDocument.uuID;
			}
		}

		// The role last removed from the guild by the player.
		public ulong KickedRoleID { get; private set; }

		public void OnKickAss(LeaveGuildArg oArg, LeaveGuildRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.KickedRoleID = oArg.roleID;
		}
	}
}
