/*
 * Passes a guild wage info reply to the guild salary document. When the reply is null, a generic
 * failure code is shown instead. Timeouts do nothing.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_AskGuildWageInfo
	{

		public static void OnReply(AskGuildWageInfoArg oArg, AskGuildWageInfoRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
			XDocuments.GetSpecificDocument<XGuildSalaryDocument>(XGuildSalaryDocument.uuID).ReceiveAskGuildWageInfo(oRes);
		}

		public static void OnTimeout(AskGuildWageInfoArg oArg)
		{
		}
	}
}
