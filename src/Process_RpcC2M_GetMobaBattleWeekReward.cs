/*
 * Checks the weekly reward reply in three steps (null reply, invalid request, any other error) and
 * passes it on only on success. This reply carries its status in errorcode, not error.
 */
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2M_GetMobaBattleWeekReward
	{
		//error==0则res一定有对应具体响应，可直接使用
		public static void OnReply(TALNEVEX.GetMobaBattleWeekRewardArg oArg, TALNEVEX.GetMobaBattleWeekRewardRes oRes)
		{
			if (null == oRes)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
				return;
			}

			// An invalid request is reported by this handler class's full name instead of showing
			// a tip.
			if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				string reason = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(reason);
				return;
			}

			if (oRes.errorcode != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}
			// Reached only with ERR_SUCCESS; the document gets both request and reply.
			XMobaEntranceDocument doc = XDocuments.GetSpecificDocument<XMobaEntranceDocument>(XMobaEntranceDocument.uuID);
			doc.SetMobaNewReward(oArg, oRes);
		}

		//超时
		public static void OnTimeout(TALNEVEX.GetMobaBattleWeekRewardArg oArg)
		{
		}

	}
}
