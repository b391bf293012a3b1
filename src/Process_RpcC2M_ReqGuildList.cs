/*
 * Handles the guild list reply, routing it by the request's reason field. Null replies and
 * invalid-request results are reported and stop handling. Other results go to the rank document
 * when the reason is FG_CONSORTIA_RANK. For any reason other than FG_CONSORTIA_RANK and
 * FG_SEARCH_GUILD, they go to the guild list document instead.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    // RpcC2M_ReqGuildList
    internal class Process_RpcC2M_ReqGuildList
    {
        public static void OnReply(FetchGuildListArg oArg, FetchGuildListRes oRes)
        {
            if (null == oRes)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }

            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                string strFunc = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFunc);
                return;
            }
            // Rank requests return here, so a rank reply never reaches the guild list document;
            // any result other than invalid request is forwarded, error or not.
            if (oArg.reason == FETCH_GUILD_REASON.FG_CONSORTIA_RANK)
            {
                XDocuments.GetSpecificDocument<XRankDocument>(XRankDocument.uuID).OnGetGuildList(oArg, oRes);
                return;
            }
            else if(oArg.reason == FETCH_GUILD_REASON.FG_SEARCH_GUILD)
            {
                
            }
            else
            {
                XDocuments.GetSpecificDocument<XGuildListDocument>(XGuildListDocument.uuID).OnGetGuildList(oArg, oRes);
            }
            
        }

        public static void OnTimeout(FetchGuildListArg oArg)
        {
        }
    }
}
