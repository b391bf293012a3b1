/*
 * Carries a ReportBadPlayer request: oArg is encoded with protobuf-net, the reply is decoded into
 * oRes, and Process and OnTimeout hand them to Process_RpcC2G_ReportBadPlayer.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class RpcC2G_ReportBadPlayer : Rpc
    {
        public ReportBadPlayerArg oArg = new ReportBadPlayerArg();
        public ReportBadPlayerRes oRes = null;

        public override uint GetRpcType()
        {
            return 32807u;
        }

        public override void Serialize(MemoryStream stream)        
        {            
            global::ProtoBuf.Serializer.Serialize(stream, oArg);        
        }
        
	    public override void DeSerialize(MemoryStream stream)
        {            
            oRes = global::ProtoBuf.Serializer.Deserialize<ReportBadPlayerRes>(stream);        
        }
        
	    public override void Process()
        {
            // base.Process runs before the handler sees the reply.
            base.Process();
            Process_RpcC2G_ReportBadPlayer.OnReply(oArg, oRes);
        }
        
        /// <summary>
        /// The timeout passes oArg and drops args.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_ReportBadPlayer.OnTimeout(oArg);
        }
    }
}
