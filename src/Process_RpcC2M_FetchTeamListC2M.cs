/*
 * Handles the FetchTeamList RPC reply. A null reply shows an ERR_FAILED tip, and an
 * ERR_INVALID_REQUEST reply is reported by class name. Every other reply goes to
 * XTeamDocument.OnGetTeamList.
 */
using ProtoBuf;
using System.Reflection;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_FetchTeamListC2M
	{
		public static void OnReply(FetchTeamListArg oArg, FetchTeamListRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}

			if (oRes.errcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				// ReflectedType.FullName gives the class that declares this method,
				// XMainClient.Process_RpcC2M_FetchTeamListC2M, and that name is what
				// OnGetInvalidRequest receives.
				string strCurMethod = MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strCurMethod);
				return;
			}
            XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID).OnGetTeamList(oRes);
		}

		public static void OnTimeout(FetchTeamListArg oArg)
		{
		}
	}
}
