using System.Collections.Generic;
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

		// Each member's position as the player last changed it, by role.
		public Dictionary<ulong, int> ChangedPositions { get; } = new Dictionary<ulong, int>();

		public void OnChangePosition(ChangeGuildPositionArg oArg, ChangeGuildPositionRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.ChangedPositions[oArg.roleid] = oArg.position;
		}

		// The fatigue operation last done, as it was asked.
		public GuildFatigueArg LastFatigueOperation { get; private set; }

		public void OnOperateFatigue(GuildFatigueArg oArg, GuildFatigueRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.LastFatigueOperation = oArg;
		}
	}
}
