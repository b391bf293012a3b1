/*
 * Passes the partner liveness reply alone, without the request, to the wedding document. A null
 * reply shows a generic failure tip, and an invalid-request result reports this class's name.
 * Other results, failures included, reach the document.
 */
using System.Reflection;
using UnityEngine;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_GetMarriageLiveness
	{
		public static void OnReply(TALNEVEX.GetMarriageLivenessArg oArg, TALNEVEX.GetMarriageLivenessRes oRes)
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
			XWeddingDocument.Doc.OnGetPartnerLivenessInfo(oRes);
		}

		public static void OnTimeout(TALNEVEX.GetMarriageLivenessArg oArg)
		{
		}
	}
}
