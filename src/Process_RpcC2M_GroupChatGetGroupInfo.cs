/*
 * Handles the group-info reply. Null and non-zero error codes show tips, and an invalid request is
 * reported with this class's name. Only error code 0 updates the group-chat document with the
 * returned members.
 */
using System.Reflection;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_GroupChatGetGroupInfo
	{
		public static void OnReply(TALNEVEX.GroupChatGetGroupInfoC2S oArg, TALNEVEX.GroupChatGetGroupInfoS2C oRes)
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
				// Only the reply's player list is forwarded; no other reply field is read.
				XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID).ResGroupInfo(oRes.playerlist);
			}
			else
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
			}
		}

		public static void OnTimeout(TALNEVEX.GroupChatGetGroupInfoC2S oArg)
		{
		}
	}
}
