/*
 * Checks the reply to a league battle ready request and only reports failures. A null reply shows
 * a generic failure tip. An invalid-request code goes to the invalid-request handler together with
 * this class's full name. Any other non-success code is shown as a tip. Success and timeout change
 * no state.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_LeagueBattleReadyReq
	{

		public static void OnReply(LeagueBattleReadyReqArg oArg, LeagueBattleReadyReqRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
			}
		}

		public static void OnTimeout(LeagueBattleReadyReqArg oArg)
		{
		}
	}
}
