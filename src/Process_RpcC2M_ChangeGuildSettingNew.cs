/*
 * Settles a guild setting change reply through three early exits: a null reply shows the generic
 * failure code, an invalid-request code reports this class's name, and any other non-success code
 * becomes a system tip.
 */
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2M_ChangeGuildSettingNew
    {
        public static void OnReply(TALNEVEX.ChangeGuildSettingArg oArg, TALNEVEX.ChangeGuildSettingRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }
            if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                // FullName evaluates to "XMainClient.Process_RpcC2M_ChangeGuildSettingNew", the
                // class that GetCurrentMethod's ReflectedType resolves to.
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(methodName);
                return;
            }
            if(oRes.result != TALNEVEX.ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
                return;
            }

            XGuildHallDocument hallDoc = XDocuments.GetSpecificDocument<XGuildHallDocument>(XGuildHallDocument.uuID);
            // This point is reached only on ERR_SUCCESS, and the announcement comes from the
            // request oArg rather than the reply, so the hall document receives the text the
            // client sent.
            hallDoc.OnEditAnnounceSuccess(oArg.annoucement);
        }

        public static void OnTimeout(TALNEVEX.ChangeGuildSettingArg oArg)
        {

        }
    }
}
