/*
 * Passes the SynPetInfo RPC reply and its original request, unchanged, to XPetDocument.OnPetInfo;
 * a timeout is ignored.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_SynPetInfo
    {
        public static void OnReply(SynPetInfoArg oArg, SynPetInfoRes oRes)
        {
            XDocuments.GetSpecificDocument<XPetDocument>(XPetDocument.uuID).OnPetInfo(oArg, oRes);
        }

        public static void OnTimeout(SynPetInfoArg oArg)
        {
        }
    }
}
