/*
 * Passes a guild wage reward reply to the guild salary document. When the reply is null, a generic
 * failure code is shown instead. Timeouts do nothing.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_GetGuildWageReward
	{

		public static void OnReply(GetGuildWageRewardArg oArg, GetGuildWageReward oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
			XDocuments.GetSpecificDocument<XGuildSalaryDocument>(XGuildSalaryDocument.uuID).ReceiveGuildWageReward(oRes);
		}

		public static void OnTimeout(GetGuildWageRewardArg oArg)
		{
		}
	}
}
