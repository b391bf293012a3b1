/*
 * Keeps the guild mine overview: the query reply with its request, the guild brief and state
 * notices, and the role rank reply. Only the rank reply is checked for an error code; the rest
 * replace the stored values as they arrive.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildMineMainDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildMineMainDocument");

		public override uint ID
		{
			get { return XGuildMineMainDocument.uuID; }
		}

		public QueryResWarArg QueryArg { get; private set; }

		public QueryResWarRes AllInfo { get; private set; }

		public ResWarGuildBrief GuildBrief { get; private set; }

		public ResWarStateInfo StateInfo { get; private set; }

		public ResWarRoleRankRes RoleRank { get; private set; }

		public void SetAllInfo(QueryResWarArg oArg, QueryResWarRes oRes)
		{
			// Stored without a result check, and both fields change together.
			this.QueryArg = oArg;
			this.AllInfo = oRes;
		}

		public void SetNewInfo(PtcM2C_ResWarGuildBriefNtf roPtc)
		{
			this.GuildBrief = roPtc.Data;
		}

		public void TeamLeaderOperate(PtcM2C_ResWarStateNtf roPtc)
		{
			this.StateInfo = roPtc.Data;
		}

		public void OnGetRankInfo(ResWarRoleRankRes oRes)
		{
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.error);
				return;
			}
			// On failure RoleRank keeps its previous value.
			this.RoleRank = oRes;
		}
	}
}
