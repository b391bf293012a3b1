/*
 * Handles the marriage-relation reply. Unlike the other wedding handlers, it checks the error
 * field rather than result. A reply that passes the null and invalid-request checks feeds two
 * wedding-document callbacks.
 */
using System.Reflection;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_GetMarriageRelation
	{
		public static void OnReply(TALNEVEX.GetMarriageRelationArg oArg, TALNEVEX.GetMarriageRelationRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.error == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				string text = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(text);
				return;
			}
			XWeddingDocument doc = XWeddingDocument.Doc;
			// Both callbacks get the same response object: relation info first, then part detail.
			doc.OnGetMarriageRelationInfo(oRes);
			doc.OnGetPartDetailInfoBack(oRes);
		}

		public static void OnTimeout(TALNEVEX.GetMarriageRelationArg oArg)
		{
		}
	}
}
