/*
 * Handles the InvHistory RPC reply. A null reply shows an ERR_FAILED tip, and a ret of
 * ERR_INVALID_REQUEST is reported by class name. Otherwise the request and the reply both go to
 * XTeamInviteDocument.OnInvHistoryReq.
 */
using ProtoBuf;
using System.Reflection;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_InvHistoryC2MReq
	{
		public static void OnReply(InvHistoryArg oArg, InvHistoryRes oRes)
		{
			// oRes is null if RpcC2M_InvHistoryC2MReq never assigned it in DeSerialize, because
			// that field starts as null.
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}

			if (oRes.ret == ErrorCode.ERR_INVALID_REQUEST)
			{
				string strCurMethod = MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strCurMethod);
				return;
			}
			XDocuments.GetSpecificDocument<XTeamInviteDocument>(XTeamInviteDocument.uuID).OnInvHistoryReq(oArg, oRes);
		}

		public static void OnTimeout(InvHistoryArg oArg)
		{
		}
	}
}
