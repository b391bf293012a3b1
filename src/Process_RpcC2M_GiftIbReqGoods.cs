/*
 * Accepts the GiftIbReqGoods reply and its timeout without any client-side effect.
 */
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XUtliPoolLib;
namespace XMainClient
{
    class Process_RpcC2M_GiftIbReqGoods
    {
        public static void OnReply(GiftIbReqGoodsArg oArg, GiftIbReqGoodsRes oRes)
        {
        }
        public static void OnTimeout(GiftIbReqGoodsArg oArg)
        {
        }
    }
}
