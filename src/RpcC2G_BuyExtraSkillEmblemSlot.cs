/*
 * Carries a BuyExtraSkillEmblemSlot request and its reply: oArg is written with protobuf-net, the
 * reply is decoded into oRes, and the reply and any timeout go to
 * Process_RpcC2G_BuyExtraSkillEmblemSlot.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class RpcC2G_BuyExtraSkillEmblemSlot : Rpc
    {
        public BuyExtraSkillEmblemSlotArg oArg = new BuyExtraSkillEmblemSlotArg();
        /// <summary>
        /// Null until a reply is decoded; the reply handler passes it on as is.
        /// </summary>
        public BuyExtraSkillEmblemSlotRes oRes = null;

        public override uint GetRpcType()
        {
            return 17851u;
        }

        public override void Serialize(MemoryStream stream)        
        {            
            global::ProtoBuf.Serializer.Serialize(stream, oArg);        
        }
        
	    public override void DeSerialize(MemoryStream stream)
        {            
            oRes = global::ProtoBuf.Serializer.Deserialize<BuyExtraSkillEmblemSlotRes>(stream);        
        }
        
	    public override void Process()
        {
            // base.Process is called first, before the reply handler.
            base.Process();
            Process_RpcC2G_BuyExtraSkillEmblemSlot.OnReply(oArg, oRes);
        }
        
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_BuyExtraSkillEmblemSlot.OnTimeout(oArg);
        }
    }
}
