/*
 * Carries a ChangeLiveVisible request: oArg is serialized with protobuf-net, the decoded reply is
 * kept in oRes, and Process and OnTimeout forward them to Process_RpcC2G_ChangeLiveVisible.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class RpcC2G_ChangeLiveVisible : Rpc
    {
        public ChangeLiveVisibleArg oArg = new ChangeLiveVisibleArg();
        public ChangeLiveVisibleRes oRes = null;

        public override uint GetRpcType()
        {
            return 56831u;
        }

        public override void Serialize(MemoryStream stream)        
        {            
            global::ProtoBuf.Serializer.Serialize(stream, oArg);        
        }
        
	    public override void DeSerialize(MemoryStream stream)
        {            
            oRes = global::ProtoBuf.Serializer.Deserialize<ChangeLiveVisibleRes>(stream);        
        }
        
	    public override void Process()
        {
            // The base step runs first.
            base.Process();
            Process_RpcC2G_ChangeLiveVisible.OnReply(oArg, oRes);
        }
        
        /// <summary>
        /// The args value is ignored; only the stored oArg is passed on.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_ChangeLiveVisible.OnTimeout(oArg);
        }
    }
}
