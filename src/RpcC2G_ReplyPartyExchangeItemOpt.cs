/*
 * Carries a ReplyPartyExchangeItemOpt request; oArg, with its operate_type and lauch_role_id, is
 * serialized with protobuf-net and read again by Process_RpcC2G_ReplyPartyExchangeItemOpt once the
 * decoded reply is in oRes.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class RpcC2G_ReplyPartyExchangeItemOpt : Rpc
    {
        /// <summary>
        /// Its values are read again by the reply handler, so changing them after sending changes
        /// how the reply is applied.
        /// </summary>
        public ReplyPartyExchangeItemOptArg oArg = new ReplyPartyExchangeItemOptArg();
        public ReplyPartyExchangeItemOptRes oRes = null;

        public override uint GetRpcType()
        {
            return 13740u;
        }

        public override void Serialize(MemoryStream stream)        
        {            
            global::ProtoBuf.Serializer.Serialize(stream, oArg);        
        }
        
	    public override void DeSerialize(MemoryStream stream)
        {            
            oRes = global::ProtoBuf.Serializer.Deserialize<ReplyPartyExchangeItemOptRes>(stream);        
        }
        
	    public override void Process()
        {
            base.Process();
            Process_RpcC2G_ReplyPartyExchangeItemOpt.OnReply(oArg, oRes);
        }
        
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_ReplyPartyExchangeItemOpt.OnTimeout(oArg);
        }
    }
}
