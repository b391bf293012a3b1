/*
 * Handles the group-chat manager reply by reporting problems only. Null, invalid-request and other
 * non-zero codes are surfaced to the user.
 */
using System.Reflection;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_GroupChatManager
	{
		public static void OnReply(TALNEVEX.GroupChatManagerC2S oArg, TALNEVEX.GroupChatManagerS2C oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				string text = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(text);
				return;
			}
			// Error code 0 shows nothing and leaves document state untouched in this handler.
			if (oRes.errorcode != (TALNEVEX.ErrorCode)0)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
			}
		}

		public static void OnTimeout(TALNEVEX.GroupChatManagerC2S oArg)
		{
		}
	}
}
