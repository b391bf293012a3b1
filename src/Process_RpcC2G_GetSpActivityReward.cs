/*
 * Handles the GetSpActivityReward reply. A null reply shows ERR_FAILED; otherwise the request and
 * reply go to XTempActivityDocument without any error check.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_GetSpActivityReward
	{
		public static void OnReply(GetSpActivityRewardArg oArg, GetSpActivityRewardRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
			XTempActivityDocument.Doc.OnGetActivityAwards(oArg, oRes);
		}

		public static void OnTimeout(GetSpActivityRewardArg oArg)
		{
		}
	}
}
