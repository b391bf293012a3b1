/*
 * Screens a guild application list reply before the approve document sees it: a null reply shows
 * the generic failure code, and an invalid-request code reports this class's name.
 */
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2M_FetchGuildApp
    {
        public static void OnReply(TALNEVEX.FetchGAPPArg oArg, TALNEVEX.FetchGAPPRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }
            if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                // For this static method, ReflectedType is the declaring class, so the string
                // passed is "XMainClient.Process_RpcC2M_FetchGuildApp".
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(methodName);
                return;
            }
            // Any remaining error code, success or not, is left for OnGetApproveList to handle
            // along with the list.
            XGuildApproveDocument guildApprovedoc = XDocuments.GetSpecificDocument<XGuildApproveDocument>(XGuildApproveDocument.uuID);
            guildApprovedoc.OnGetApproveList(oRes);
        }

        public static void OnTimeout(TALNEVEX.FetchGAPPArg oArg)
        {

        }
    }
}
