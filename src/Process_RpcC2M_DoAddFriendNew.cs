/*
 * Handles the add-friend reply: a null reply shows ERR_FAILED, and otherwise the request and reply
 * both go to XFriendsDocument.OnApply, with no error-code check at this level.
 */
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    internal class Process_RpcC2M_DoAddFriendNew
    {
        public static void OnReply(DoAddFriendArg oArg, DoAddFriendRes oRes)
        {
            bool flag = oRes == null;
            if (flag)
            {
                ErrorCode error = ErrorCode.ERR_FAILED;
                XSingleton<UiUtility>.singleton.ShowErrorCode(error);
            }
            else
            {
                XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID).OnApply(oArg, oRes);
            }
        }

        /// <summary>
        /// A timeout leaves the friends document unchanged.
        /// </summary>
        public static void OnTimeout(DoAddFriendArg oArg)
        {
        }
    }
}
