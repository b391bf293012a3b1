/*
 * Handles the reply to a friend gift operation: a null reply shows ERR_FAILED, and otherwise oArg
 * and oRes go together to XFriendsDocument.OnFriendGiftOp, which also receives failing error
 * codes.
 */
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    internal class Process_RpcC2M_FriendGiftOpNew
    {
        public static void OnReply(FriendGiftOpArg oArg, FriendGiftOpRes oRes)
        {
            bool flag = oRes == null;
            if (flag)
            {
                ErrorCode error = ErrorCode.ERR_FAILED;
                XSingleton<UiUtility>.singleton.ShowErrorCode(error);
            }
            else
            {
                XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID).OnFriendGiftOp(oArg, oRes);
            }
        }

        public static void OnTimeout(FriendGiftOpArg oArg)
        {
        }
    }
}
