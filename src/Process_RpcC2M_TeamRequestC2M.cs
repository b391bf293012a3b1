/*
 * Handles replies to the team operation RPC. Each normal reply goes first to
 * XTeamDocument.OnGetTeamOp, and then, depending on oArg.request, to the expedition, activity and
 * team invite documents. For TEAM_QUERYCOUNT, XActivityDocument.OnGetDayCount is reached after a
 * null reply and after a normal reply. It is not reached after ERR_INVALID_REQUEST or a timeout.
 */
using ProtoBuf;
using System.Reflection;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_TeamRequestC2M
	{
		public static void OnReply(TeamOPArg oArg, TeamOPRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                // Even with no reply, a count query still calls OnGetDayCount, so the activity
                // side gets its callback.
                if (oArg.request == TeamOperate.TEAM_QUERYCOUNT)
                {
                    XActivityDocument.Doc.OnGetDayCount();
                }
				return;
			}

            if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				string strCurMethod = MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strCurMethod);
				return;
			}
            // Every result code other than ERR_INVALID_REQUEST reaches OnGetTeamOp, errors
            // included.
            XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID).OnGetTeamOp(oArg, oRes);
            if (oArg.request == TeamOperate.TEAM_QUERYCOUNT)
            {
                // The expedition team count is stored from oRes before OnGetDayCount is called.
                XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID).SetTeamCount(oRes);
                XActivityDocument.Doc.OnGetDayCount();
            }

            if (oArg.request == TeamOperate.TEAM_MIRROR_TYPE || oArg.request == TeamOperate.TEAM_QUERYCOUNT)
            {
                // Both request kinds carry mirrorhelptype, which TransformType converts before it
                // is stored in MyMirrorType.
                XDocuments.GetSpecificDocument<XTeamInviteDocument>(XTeamInviteDocument.uuID).MyMirrorType = XTeamInviteListDataNew.TransformType(oRes.mirrorhelptype);
            }
		}

		public static void OnTimeout(TeamOPArg oArg)
		{
		}
	}
}
