/*
 * Reply and timeout hooks for the combine shop request; both return without touching client state.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_CombineShopRequest
    {
        public static void OnReply(TALNEVEX.CombineShopRequestArg oArg, TALNEVEX.CombineShopRequestRes oRes)
        {
        }

        public static void OnTimeout(TALNEVEX.CombineShopRequestArg oArg)
        {
        }
    }
}
