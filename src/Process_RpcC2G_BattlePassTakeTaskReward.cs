/*
 * For task-reward replies, success tells the document which task was rewarded; that task id comes
 * from the request argument, not from the reply. A failure shows a tip instead.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2G_BattlePassTakeTaskReward
	{
		public static void OnReply(BattlePassTakeTaskRewardArg oArg, BattlePassTakeTaskRewardRes oRes)
		{
			if (oRes.error_code != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error_code, "fece00");
				return;
			}
			XBattlePassDocument.Doc.OnGetTaskReward(oArg.task_id);
		}

		public static void OnTimeout(BattlePassTakeTaskRewardArg oArg)
		{

		}
	}
}
