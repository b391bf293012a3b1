/*
 * Carries a GiftIbReqGoods request; protobuf-net writes oArg and reads the reply into oRes, and
 * the reply and timeout both go to Process_RpcC2M_GiftIbReqGoods, whose handlers take no action.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class RpcC2M_GiftIbReqGoods : Rpc
    {
        public GiftIbReqGoodsArg oArg = new GiftIbReqGoodsArg();
        /// <summary>
        /// Null until DeSerialize runs.
        /// </summary>
        public GiftIbReqGoodsRes oRes = null;

        public override uint GetRpcType()
        {
            return 18140u;
        }

        public override void Serialize(MemoryStream stream)        
        {            
            global::ProtoBuf.Serializer.Serialize(stream, oArg);        
        }
        
	    public override void DeSerialize(MemoryStream stream)
        {            
            oRes = global::ProtoBuf.Serializer.Deserialize<GiftIbReqGoodsRes>(stream);        
        }
        
	    public override void Process()
        {
            base.Process();
            Process_RpcC2M_GiftIbReqGoods.OnReply(oArg, oRes);
        }
        
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GiftIbReqGoods.OnTimeout(oArg);
        }
    }
}
