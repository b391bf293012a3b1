/*
 * For take-reward replies, a failure shows the error tip and stops. Success calls the battle pass
 * document's reward handler, which gets no arguments from the reply.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2G_BattlePassTakeReward
	{
		public static void OnReply(BattlePassTakeRewardArg oArg, BattlePassTakeRewardRes oRes)
		{
			if (oRes.error_code != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error_code, "fece00");
				return;
			}
			XBattlePassDocument.Doc.OnGetBookReward();
		}

		public static void OnTimeout(BattlePassTakeRewardArg oArg)
		{

		}
	}
}
