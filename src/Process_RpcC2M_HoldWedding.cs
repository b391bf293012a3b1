/*
 * Handles the hold-wedding reply. A null reply shows a failure tip and ERR_INVALID_REQUEST is
 * reported with this class's name. All other results go to the wedding document.
 */
using System.Reflection;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_HoldWedding
	{
		public static void OnReply(TALNEVEX.HoldWeddingReq oArg, TALNEVEX.HoldWeddingRes oRes)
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
			// OnHoldWedding receives every remaining result code, success or not.
			XWeddingDocument.Doc.OnHoldWedding(oRes);
		}

		public static void OnTimeout(TALNEVEX.HoldWeddingReq oArg)
		{
		}
	}
}
