/*
 * Handles the reply to a platform friend rank request. A missing reply shows the generic failure
 * error code, and an invalid-request error is reported with this class's full name.
 */
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using UILib;

namespace XMainClient
{
    class Process_RpcC2M_ReqPlatFriendRankList
    {
        public static void OnReply(TALNEVEX.ReqPlatFriendRankListArg oArg, TALNEVEX.ReqPlatFriendRankListRes oRes)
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

            // A reply that passes the checks is dropped unless the language setting's current area
            // is CN. Only in that area does the friends document receive the argument and reply,
            // whatever their error value.
            if (XSingleton<XLanguageSettingHelper>.singleton.CurrentArea != XLanguageSettingHelper.Area.CN)
            {
                return;
            }

            XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID).OnReqPlatFriendsRank(oArg, oRes);
        }

        public static void OnTimeout(TALNEVEX.ReqPlatFriendRankListArg oArg)
        {
        }
    }
}
