/*
 * Handles the flower reward list RPC reply. A null reply shows ERR_FAILED through ShowErrorCode
 * rather than as a tip, and ERR_INVALID_REQUEST is reported by class name. Other replies go, with
 * their request, to XFlowerRankDocument.OnGetAwardList.
 */
using ProtoBuf;
using System.Reflection;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_MSGetFlowerRewardList
	{
		public static void OnReply(NewGetFlowerRewardListArg oArg, NewGetFlowerRewardListRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}

			// In this reply type the status field is errorCode, not errcode, ret or result as in
			// the sibling handlers.
			if (oRes.errorCode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string strCurMethod = MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strCurMethod);
				return;
			}
			XDocuments.GetSpecificDocument<XFlowerRankDocument>(XFlowerRankDocument.uuID).OnGetAwardList(oArg, oRes);
		}

		public static void OnTimeout(NewGetFlowerRewardListArg oArg)
		{
		}
	}
}
