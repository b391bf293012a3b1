/*
 * Forwards a wedding invite operation reply and its request to the wedding document. A null reply
 * shows a generic failure tip, and an invalid-request result reports this class's full name. Every
 * other result, failures included, reaches the document.
 */
using System.Reflection;
using UnityEngine;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_WeddingInviteOperator
	{
		public static void OnReply(TALNEVEX.WeddingInviteOperatorArg oArg, TALNEVEX.WeddingInviteOperatorRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			XWeddingDocument.Doc.OnWeddingInviteOperate(oArg, oRes);
		}

		public static void OnTimeout(TALNEVEX.WeddingInviteOperatorArg oArg)
		{
		}
	}
}
