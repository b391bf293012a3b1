/*
 * Handles the reply to a member item donation. A null result shows ERR_FAILED as a system tip, and
 * ERR_INVALID_REQUEST is reported with this class's full name. Any other result, success or error,
 * goes to XGuildDonateDocument.OnGetDonateMemberReply together with the request.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_RpcC2M_DonateMemberItem
    {
        /// <summary>
        /// Reply
        /// </summary>
        public static void OnReply(DonateMemberItemArg oArg, DonateMemberItemRes oRes)
        {
            if (oRes == null)
            {
                // The failure is shown with ShowSystemTip and the given string argument, not with
                // ShowErrorCode.
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }
            
            // This reply carries its status in result rather than errorcode.
            if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
            {
                string fullName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
                return;
            }

            XGuildDonateDocument.Doc.OnGetDonateMemberReply(oArg, oRes);
        }

        /// <summary>
        /// OnTimeout
        /// </summary>
        public static void OnTimeout(DonateMemberItemArg oArg)
        {
        }
    }
}
