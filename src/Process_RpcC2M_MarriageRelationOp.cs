/*
 * Forwards a marriage relation operation reply and its request to the wedding document. Before
 * that, it screens out a null reply, shown as a generic failure tip, and an invalid-request
 * result.
 */
using System.Reflection;
using UnityEngine;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_MarriageRelationOp
	{
		public static void OnReply(TALNEVEX.MarriageRelationOpArg oArg, TALNEVEX.MarriageRelationOpRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			// This reply type carries its code in a field named error, not result.
			if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			XWeddingDocument.Doc.OnGetMarriageRelationOp(oArg, oRes);
		}

		public static void OnTimeout(TALNEVEX.MarriageRelationOpArg oArg)
		{
		}
	}
}
