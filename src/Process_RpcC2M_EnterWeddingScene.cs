/*
 * Handles the reply to an enter-wedding-scene request. A missing reply shows a failure tip, and an
 * invalid-request result is reported with this class's name. Every other result goes to the
 * wedding document.
 */
using System.Reflection;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_EnterWeddingScene
	{
		public static void OnReply(TALNEVEX.EnterWeddingSceneArg oArg, TALNEVEX.EnterWeddingSceneRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				// Evaluates to this handler's full class name,
				// XMainClient.Process_RpcC2M_EnterWeddingScene.
				string text = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(text);
				return;
			}
			// Codes other than ERR_INVALID_REQUEST are not filtered here, so OnEnterWedding also
			// receives failures.
			XWeddingDocument.Doc.OnEnterWedding(oRes);
		}

		public static void OnTimeout(TALNEVEX.EnterWeddingSceneArg oArg)
		{
		}
	}
}
