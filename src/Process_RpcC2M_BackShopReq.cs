/*
 * Reply and timeout callbacks that RpcC2M_BackShopReq invokes with its BackShopArg request and
 * BackShopRes reply.
 */
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2M_BackShopReq
    {
        public static void OnReply( BackShopArg oArg, BackShopRes oRes )
        {
        }

        public static void OnTimeout( BackShopArg oArg )
        {
        }
    }
}
