/*
 * Handles the guild brief reply and chooses its consumer from the request, not the reply. A null
 * reply shows a generic failure code, and an invalid-request result goes to the shared
 * invalid-request handler. Any other result, success or not, is passed on.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    // C2M_AskGuildBriefInfo  (client request server)
    internal class Process_RpcC2M_AskGuildBriefInfo
    {
        public static void OnReply(GuildBriefArg oArg, GuildBriefRes oRes)
        {
            if (null == oRes)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }

            if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
            {
                string strFunc = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFunc);
                return;
            }

            // A guildid of 0 sends the same reply to the hall document and then the approve
            // document; any other id, e.g. 1234, sends it only to the view document.
            if(0 == oArg.guildid)
            {
                XDocuments.GetSpecificDocument<XGuildHallDocument>(XGuildHallDocument.uuID).OnGuildBrief(oRes);
                XDocuments.GetSpecificDocument<XGuildApproveDocument>(XGuildApproveDocument.uuID).OnGuildBrief(oRes);
            }
            else
            {
                XDocuments.GetSpecificDocument<XGuildViewDocument>(XGuildViewDocument.uuID).OnGuildBrief(oRes);
            }
        }

        public static void OnTimeout(GuildBriefArg oArg)
        {
        }
    }
}
