/*
 * Handles the reply to sending a gift to a platform friend. A missing reply shows the generic
 * failure error code, and an invalid-request error is reported with this class's full name. Any
 * other reply, success or not, goes with its argument to the friends document.
 */
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using UILib;
using UnityEngine;

namespace XMainClient
{
    class Process_RpcC2M_SendGift2PlatFriend
    {
        public static void OnReply(TALNEVEX.SendGift2PlatFriendArg oArg, TALNEVEX.SendGift2PlatFriendRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }

            if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
            {
                string oMethod = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(oMethod);
                return;
            }

            XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID).OnSendGift2PlatFriend(oArg, oRes);
        }

        public static void OnTimeout(TALNEVEX.SendGift2PlatFriendArg oArg)
        {
        }
    }
}
