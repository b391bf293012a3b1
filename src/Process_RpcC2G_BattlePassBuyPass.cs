/*
 * For buy-pass replies, an error shows a tip and returns. Success tells the battle pass document
 * that the pass was bought, passing it no reply data.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2G_BattlePassBuyPass
	{
		public static void OnReply(BattlePassBuyPassArg oArg, BattlePassBuyPassRes oRes)
		{
			if (oRes.error_code != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error_code, "fece00");
				return;
			}
			XBattlePassDocument.Doc.OnGetBuyPass();
		}

		public static void OnTimeout(BattlePassBuyPassArg oArg)
		{

		}
	}
}
