/*
 * Handles the leave-guild reply. After the null and invalid-request checks, the request's roleID
 * picks the document. If roleID matches the player's EntityID, the hall document's OnExitGuild
 * runs; any other id goes to the member document's OnKickAss with the request. Separately, if the
 * fishing document reports IsFishing and roleID matches the player's ID, the fishing dialog is
 * told to leave fishing. Any result other than invalid request is forwarded, including errors.
 */
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
    // RpcC2M_LeaveFromGuild
    internal class Process_RpcC2M_LeaveFromGuild
    {
        public static void OnReply(LeaveGuildArg oArg, LeaveGuildRes oRes)
        {
            if (null == oRes)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
            {
                string strFunc = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFunc);
                return;
            }

            XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
            // With no player entity there is nothing to compare roleID against, so the reply is
            // dropped; this also ensures Player is non-null for the fishing check below.
            if (null == player)
            {
                return;
            }
            if (player.Attributes.EntityID == oArg.roleID)
            {
                XDocuments.GetSpecificDocument<XGuildHallDocument>(XGuildHallDocument.uuID).OnExitGuild(oRes);
            }
            else
            {
                XDocuments.GetSpecificDocument<XGuildMemberDocument>(XGuildMemberDocument.uuID).OnKickAss(oArg, oRes);
            }
            

            if (XDocuments.GetSpecificDocument<XGuildFishingDocument>(XGuildFishingDocument.uuID).IsFishing && oArg.roleID == XSingleton<XEntityMgr>.singleton.Player.ID)
            {
                DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.LeaveFishing();
            }
        }

        public static void OnTimeout(LeaveGuildArg oArg)
        {
        }
    }
}
