/*
 * Carries an ArtifactCompose request: the caller fills oArg, Serialize writes it with
 * protobuf-net, DeSerialize stores the reply in oRes, and Process and OnTimeout forward both to
 * Process_RpcC2G_ArtifactCompose.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class RpcC2G_ArtifactCompose : Rpc
    {
        public ArtifactComposeArg oArg = new ArtifactComposeArg();
        public ArtifactComposeRes oRes = null;

        public override uint GetRpcType()
        {
            return 599u;
        }

        public override void Serialize(MemoryStream stream)        
        {            
            global::ProtoBuf.Serializer.Serialize(stream, oArg);        
        }
        
	    public override void DeSerialize(MemoryStream stream)
        {            
            oRes = global::ProtoBuf.Serializer.Deserialize<ArtifactComposeRes>(stream);        
        }
        
	    public override void Process()
        {
            // The base step runs before the handler reads oArg.type and oRes.
            base.Process();
            Process_RpcC2G_ArtifactCompose.OnReply(oArg, oRes);
        }
        
        /// <summary>
        /// The args object is not used.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_ArtifactCompose.OnTimeout(oArg);
        }
    }
}
