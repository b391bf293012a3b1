/*
 * Screens a guild approval reply: a null reply shows the generic failure code, an invalid-request
 * code reports this class's name, and anything else goes to the approve document.
 */
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2M_GuildApprovalNew
    {
        public static void OnReply(TALNEVEX.GuildApprovalArg oArg, TALNEVEX.GuildApprovalRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }

            if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                // Evaluates to "XMainClient.Process_RpcC2M_GuildApprovalNew", taken from the class
                // that holds this method.
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(methodName);
                return;
            }
            XGuildApproveDocument guildApprovedoc = XDocuments.GetSpecificDocument<XGuildApproveDocument>(XGuildApproveDocument.uuID);
            // Both the request and the reply are passed on, so the document sees the approval
            // arguments that were sent next to the result.
            guildApprovedoc.OnApprove(oArg, oRes);       
        }

        public static void OnTimeout(TALNEVEX.GuildApprovalArg oArg)
        {

        }
    }
}
