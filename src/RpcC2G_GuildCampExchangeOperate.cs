/*
 * Carries a GuildCampExchangeOperate request: protobuf-net serializes oArg, DeSerialize fills
 * oRes, and Process and OnTimeout pass them to Process_RpcC2G_GuildCampExchangeOperate, which
 * reacts only to error codes.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class RpcC2G_GuildCampExchangeOperate : Rpc
    {
        public GuildCampExchangeOperateArg oArg = new GuildCampExchangeOperateArg();
        public GuildCampExchangeOperateRes oRes = null;

        public override uint GetRpcType()
        {
            return 31811u;
        }

        public override void Serialize(MemoryStream stream)        
        {            
            global::ProtoBuf.Serializer.Serialize(stream, oArg);        
        }
        
	    public override void DeSerialize(MemoryStream stream)
        {            
            // Builds a new reply object each time rather than reusing oRes.
            oRes = global::ProtoBuf.Serializer.Deserialize<GuildCampExchangeOperateRes>(stream);        
        }
        
	    public override void Process()
        {
            // The base step precedes the handler.
            base.Process();
            Process_RpcC2G_GuildCampExchangeOperate.OnReply(oArg, oRes);
        }
        
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_GuildCampExchangeOperate.OnTimeout(oArg);
        }
    }
}
