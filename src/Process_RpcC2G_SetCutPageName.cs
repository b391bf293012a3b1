/*
 * On a failed cut page rename reply, shows the error code as a system tip; success and timeouts
 * take no further action.
 */
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_SetCutPageName
	{
		public static void OnReply(SetCutPageNameArg oArg, SetCutPageNameRes oRes)
		{
			if (oRes.errorCode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorCode, "fece00");
				return;
			}
		}

		public static void OnTimeout(SetCutPageNameArg oArg)
		{
		}
	}
}
