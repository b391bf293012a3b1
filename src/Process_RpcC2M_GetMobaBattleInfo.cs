/*
 * Gives the moba battle info reply, together with its request, to the moba entrance document's
 * SetMobaUIInfo; a null reply only shows an ERR_FAILED tip.
 */
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2M_GetMobaBattleInfo
	{
		//error==0则res一定有对应具体响应，可直接使用
		public static void OnReply(TALNEVEX.GetMobaBattleInfoArg oArg, TALNEVEX.GetMobaBattleInfoRes oRes)
		{
			if (null == oRes)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			XMobaEntranceDocument doc = XDocuments.GetSpecificDocument<XMobaEntranceDocument>(XMobaEntranceDocument.uuID);
			doc.SetMobaUIInfo(oArg, oRes);
		}

		//超时
		public static void OnTimeout(TALNEVEX.GetMobaBattleInfoArg oArg)
		{
		}

	}
}
