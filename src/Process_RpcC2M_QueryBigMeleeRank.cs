/*
 * Routes a big melee rank reply to one of two documents, chosen by how many entries the request
 * asked for.
 */
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2M_QueryBigMeleeRank
	{
		//error==0则res一定有对应具体响应，可直接使用
		public static void OnReply(TALNEVEX.QueryMayhemRankArg oArg, TALNEVEX.QueryMayhemRankRes oRes)
		{
			if (null == oRes)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
				return;
			}

			// Other error codes are not tested here and continue to the routing below.
			if (oRes.err == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				string reason = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(reason);
				return;
			}
			// A request count equal to BATTLE_SHOW_RANK goes to the battle document. If both
			// constants were equal, this branch would win.
			if(oArg.count == XBigMeleeBattleDocument.BATTLE_SHOW_RANK)
			{
				XBigMeleeBattleDocument doc = XDocuments.GetSpecificDocument<XBigMeleeBattleDocument>(XBigMeleeBattleDocument.uuID);
				doc.SetRankData(oArg, oRes);
				return;
			}
			// A count equal to MAX_RANK goes to the entrance document; any other count drops the
			// reply.
			if (oArg.count == XBigMeleeEntranceDocument.MAX_RANK)
			{
				XBigMeleeEntranceDocument doc = XDocuments.GetSpecificDocument<XBigMeleeEntranceDocument>(XBigMeleeEntranceDocument.uuID);
				doc.SetRankData(oArg, oRes);
				return;
			}
			
		}

		//超时
		public static void OnTimeout(TALNEVEX.QueryMayhemRankArg oArg)
		{
		}

	}
}
