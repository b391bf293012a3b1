/*
 * Hands an equipment reforge reply and the request's operation type to the reforge document; a
 * timeout triggers nothing.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_EquipReforge
    {
        public static void OnReply(TALNEVEX.EquipReforgeArg oArg, TALNEVEX.EquipReforgeRes oRes)
        {
            XEquipReforgeDoc.Doc.OnEquipReforgeBack(oArg.opType, oRes);
        }

        public static void OnTimeout(TALNEVEX.EquipReforgeArg oArg)
        {
        }
    }
}
