/*
 * Forwards a successful mall item query, request and reply together, to the mall document's
 * RespItems; any other code is neither forwarded nor shown.
 */
using TALNEVEX;

namespace XMainClient
{
    // RpcC2G_QueryIBItem
    internal class Process_RpcC2G_QueryIBItem
    {
        public static void OnReply(IBQueryItemReq oArg, IBQueryItemRes oRes)
        {
            if (oRes.errorcode == ErrorCode.ERR_SUCCESS)
            {
                XDocuments.GetSpecificDocument<XGameMallDocument>(XGameMallDocument.uuID).RespItems(oArg,oRes);
            }
        }
        public static void OnTimeout(IBQueryItemReq oArg)
        {
        }
    }
}
