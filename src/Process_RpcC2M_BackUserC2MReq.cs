/*
 * Forwards each back-user reply, together with the request that produced it, to
 * BackFrameDocument.Rpcresponse. No error or null check is made here.
 */
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2M_BackUserC2MReq
    {
        public static void OnReply( BackUserC2MArg oArg, BackUserC2MRes oRes )
        {
            XDocuments.GetSpecificDocument<BackFrameDocument>(BackFrameDocument.uuID).Rpcresponse(oArg, oRes);
        }

        public static void OnTimeout( BackUserC2MArg oArg )
        {
        }
    }
}
