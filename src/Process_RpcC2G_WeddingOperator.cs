/*
 * Hands a wedding operator reply and its request to the wedding document. An invalid-request
 * result is stopped first and reported with this class's full name. Every other result, failures
 * included, reaches the document.
 */
using System.Reflection;
using UnityEngine;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_WeddingOperator
	{
		public static void OnReply(TALNEVEX.WeddingOperatorArg oArg, TALNEVEX.WeddingOperatorRes oRes)
		{
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			XWeddingDocument.Doc.OnWeddingSceneOperator(oArg, oRes);
		}

		public static void OnTimeout(TALNEVEX.WeddingOperatorArg oArg)
		{
		}
	}
}
