/*
 * Handles the blacklist-removal reply. A null reply shows ERR_FAILED; otherwise the code is shown
 * as a tip, the friends document gets the code and the removed role id, and an open character menu
 * is refreshed.
 */
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    internal class Process_RpcC2M_RemoveBlackListNew
    {
        public static void OnReply(RemoveBlackListArg oArg, RemoveBlackListRes oRes)
        {
            bool flag = oRes == null;
            if (flag)
            {
                ErrorCode error = ErrorCode.ERR_FAILED;
                XSingleton<UiUtility>.singleton.ShowErrorCode(error);
            }
            else
            {
                // The tip is shown for every error code, success included, before the document is
                // updated.
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID).RemoveBlockFriendRes(oRes.errorcode, oArg.otherroleid);
                bool flag2 = DlgBase<XCharacterCommonMenuView, XCharacterCommonMenuBehaviour>.singleton.IsVisible();
                if (flag2)
                {
                    // SetBlock runs before RefreshBtns, and both run only while the common menu is
                    // visible.
                    DlgBase<XCharacterCommonMenuView, XCharacterCommonMenuBehaviour>.singleton.SetBlock();
                    DlgBase<XCharacterCommonMenuView, XCharacterCommonMenuBehaviour>.singleton.RefreshBtns();
                }
            }
        }

        public static void OnTimeout(RemoveBlackListArg oArg)
        {
        }
    }
}
