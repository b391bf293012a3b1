using System.Reflection;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The reply of the rank list query, routed as XRankRpc.cs routes it for the rank types whose
	/// documents this build holds; XRankRpc.cs stays out until the rest are written, and then
	/// replaces this file and RpcC2M_ClientQueryRankListNtf.cs.
	/// </summary>
	internal class Process_RpcC2M_ClientQueryRankListNtf
	{
		public static void OnReply(TALNEVEX.ClientQueryRankListArg oArg, TALNEVEX.ClientQueryRankListRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.ErrorCode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				string strModulename = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strModulename);
				return;
			}
			TALNEVEX.RankeType rankType = (TALNEVEX.RankeType)oRes.RankType;
			switch (rankType)
			{
			case TALNEVEX.RankeType.WorldBossGuildRank:
			case TALNEVEX.RankeType.WorldBossGuildRoleRank:
				XDocuments.GetSpecificDocument<XWorldBossDocument>(XWorldBossDocument.uuID).OnGetLatestRankInfo(oRes);
				return;
			case TALNEVEX.RankeType.WorldBossDamageRank:
				if (oArg.TimeStamp == 1U)
				{
					XDocuments.GetSpecificDocument<XWorldBossDocument>(XWorldBossDocument.uuID).OnGetLatestRankInfo(oRes);
				}
				return;
			}
			// The other rank types go to documents that this build does not hold yet.
		}

		public static void OnTimeout(TALNEVEX.ClientQueryRankListArg oArg)
		{
		}
	}
}
