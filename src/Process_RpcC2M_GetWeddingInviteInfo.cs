/*
 * Handles the wedding-invite reply. Null becomes a failure tip and ERR_INVALID_REQUEST is reported
 * with this class's name. Every other result is handed to the wedding document.
 */
using System.Reflection;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_GetWeddingInviteInfo
	{
		public static void OnReply(TALNEVEX.GetWeddingInviteInfoArg oArg, TALNEVEX.GetWeddingInviteInfoRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				string text = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(text);
				return;
			}
			// Results are not checked further here, so OnGetWeddingInviteInfo sees both successes
			// and other error codes.
			XWeddingDocument.Doc.OnGetWeddingInviteInfo(oRes);
		}

		public static void OnTimeout(TALNEVEX.GetWeddingInviteInfoArg oArg)
		{
		}
	}
}
