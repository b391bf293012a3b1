/*
 * Handles the group-chat quit reply. Null and non-zero codes show tips, and an invalid request is
 * reported by class name. Error code 0 removes the group through the group-chat document.
 */
using System.Reflection;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_GroupChatQuit
	{
		public static void OnReply(TALNEVEX.GroupChatQuitC2S oArg, TALNEVEX.GroupChatQuitS2C oRes)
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
			if (oRes.errorcode == (TALNEVEX.ErrorCode)0)
			{
				// The group id comes from the sent request, not the reply; the pushed quit message
				// ends in this same ResQuitGroup call.
				XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID).ResQuitGroup(oArg.groupchatID);
			}
			else
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
			}
		}

		public static void OnTimeout(TALNEVEX.GroupChatQuitC2S oArg)
		{
		}
	}
}
