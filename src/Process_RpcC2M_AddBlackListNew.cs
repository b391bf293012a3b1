/*
 * Handles the reply to a blacklist-add request. A null reply shows the generic ERR_FAILED code,
 * success passes the returned black entry to the friends document, and any other code appears as a
 * system tip.
 */
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    internal class Process_RpcC2M_AddBlackListNew
    {
        public static void OnReply(AddBlackListArg oArg, AddBlackListRes oRes)
        {
            bool flag = oRes == null;
            if (flag)
            {
                ErrorCode error = ErrorCode.ERR_FAILED;
                XSingleton<UiUtility>.singleton.ShowErrorCode(error);
            }
            else
            {
                bool flag2 = oRes.errorcode == ErrorCode.ERR_SUCCESS;
                if (flag2)
                {
                    XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID).AddBlockFriendRes(oRes.black);
                }
                else
                {
                    XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                }
            }
        }

        /// <summary>
        /// A timeout shows no message and changes no friend state.
        /// </summary>
        public static void OnTimeout(AddBlackListArg oArg)
        {
        }
    }
}
