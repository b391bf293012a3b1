/*
 * Handles the reply listing all weddings. A null reply becomes a failure tip, and
 * ERR_INVALID_REQUEST is reported by class name. Anything else is passed to the wedding document.
 */
using System.Reflection;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_GetAllWeddingInfo
	{
		public static void OnReply(TALNEVEX.GetAllWeddingInfoArg oArg, TALNEVEX.GetAllWeddingInfoRes oRes)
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
			// Non-zero results other than the invalid-request code reach OnGetAllWeddingInfo
			// unchanged.
			XWeddingDocument.Doc.OnGetAllWeddingInfo(oRes);
		}

		public static void OnTimeout(TALNEVEX.GetAllWeddingInfoArg oArg)
		{
		}
	}
}
