/*
 * Turns the enter-ready-scene reply into a tip, an invalid-request report or, on success, the
 * group number kept by the big melee entrance document.
 */
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2M_EnterBMReadyScene
	{
		//error==0则res一定有对应具体响应，可直接使用
		public static void OnReply(TALNEVEX.EnterBMReadySceneArg oArg, TALNEVEX.EnterBMReadySceneRes oRes)
		{
			if (null == oRes)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
				return;
			}

			// Checked before the general error test, so an invalid request never falls through to
			// a plain tip.
			if (oRes.error == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				// Yields the full name of this handler class as the reason.
				string reason = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(reason);
				return;
			}

			if (oRes.error != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
				return;
			}

			XBigMeleeEntranceDocument doc = XDocuments.GetSpecificDocument<XBigMeleeEntranceDocument>(XBigMeleeEntranceDocument.uuID);
			// Shifts the group by one: a group of 0 gives GroupID 1.
			doc.GroupID = (int)oRes.group + 1;

		}

		//超时
		public static void OnTimeout(TALNEVEX.EnterBMReadySceneArg oArg)
		{
		}

	}
}
