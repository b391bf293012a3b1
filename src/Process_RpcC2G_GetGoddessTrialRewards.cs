/*
 * Handles the goddess trial rewards reply: an invalid request is reported under this handler's
 * class name, success passes the whole result to the expedition document, and any other error code
 * is dropped with no message. A timeout does nothing.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_GetGoddessTrialRewards
	{
		public static void OnReply(GetGoddessTrialRewardsArg oArg, GetGoddessTrialRewardsRes oRes)
		{
			if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				// ReflectedType here is this class, so the reported name is
				// XMainClient.Process_RpcC2G_GetGoddessTrialRewards.
				string fullName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.errorcode == ErrorCode.ERR_SUCCESS)
			{
				XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID).SetGoddessRewardsCanGetTimes(oRes);
			}
		}

		public static void OnTimeout(GetGoddessTrialRewardsArg oArg)
		{
		}
	}
}
