/*
 * Handles the group-chat creation reply. A null reply and any non-zero error code become system
 * tips, and an invalid request is reported by class name. Error code 0 passes both the sent
 * request and the reply to the group-chat document.
 */
using System.Reflection;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_GroupChatCreate
	{
		public static void OnReply(TALNEVEX.GroupChatCreateC2S oArg, TALNEVEX.GroupChatCreateS2C oRes)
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
			// ERR_INVALID_REQUEST is caught above, so that code never reaches the tip in the else
			// branch.
			if (oRes.errorcode == (TALNEVEX.ErrorCode)0)
			{
				XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID).ResCreateGroupChat(oArg, oRes);
			}
			else
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
			}
		}

		public static void OnTimeout(TALNEVEX.GroupChatCreateC2S oArg)
		{
		}
	}
}
