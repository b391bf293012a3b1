/*
 * Handles the friend-removal reply. A null reply shows ERR_FAILED; otherwise the friends document
 * receives the error code and the friend's role id taken from the request, and the team page may
 * be refreshed.
 */
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    internal class Process_RpcC2M_RemoveFriendNew
    {
        public static void OnReply(RemoveFriendArg oArg, RemoveFriendRes oRes)
        {
            bool flag = oRes == null;
            if (flag)
            {
                ErrorCode error = ErrorCode.ERR_FAILED;
                XSingleton<UiUtility>.singleton.ShowErrorCode(error);
            }
            else
            {
                XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID).RemoveFriendRes(oRes.errorcode, oArg.friendroleid);
                // The page refreshes only on success, with XTeamView visible and _MyTeamHandler
                // set; the && order keeps the null check ahead of the RefreshPage call.
                bool flag2 = oRes.errorcode == ErrorCode.ERR_SUCCESS && DlgBase<XTeamView, TabDlgBehaviour>.singleton.IsVisible() && DlgBase<XTeamView, TabDlgBehaviour>.singleton._MyTeamHandler != null;
                if (flag2)
                {
                    DlgBase<XTeamView, TabDlgBehaviour>.singleton._MyTeamHandler.RefreshPage();
                }
            }
        }

        public static void OnTimeout(RemoveFriendArg oArg)
        {
        }
    }
}
