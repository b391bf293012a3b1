/*
 * Forwards a take marriage chest reply to the wedding document once null replies and
 * invalid-request results have been screened out.
 */
using System.Reflection;
using UnityEngine;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_TakeMarriageChest
	{
		public static void OnReply(TALNEVEX.TakeMarriageChestArg oArg, TALNEVEX.TakeMarriageChestRes oRes)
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
			// Only the request's index is passed on, narrowed to int, alongside the reply; the
			// rest of oArg stays here.
			XWeddingDocument.Doc.OnTakePartnerChestBack((int)oArg.index, oRes);
		}

		public static void OnTimeout(TALNEVEX.TakeMarriageChestArg oArg)
		{
		}
	}
}
