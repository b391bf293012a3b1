/*
 * On a successful buy-level reply, the battle pass document receives the full result. On failure,
 * only the error tip is shown and the document is left untouched.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2G_BattlePassBuyLevel
	{
		public static void OnReply(BattlePassBuyLevelArg oArg, BattlePassBuyLevelRes oRes)
		{
			if (oRes.error_code != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error_code, "fece00");
				return;
			}
			XBattlePassDocument.Doc.OnGetBuyLevel(oRes);
		}

		public static void OnTimeout(BattlePassBuyLevelArg oArg)
		{

		}
	}
}
